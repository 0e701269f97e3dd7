/*
 * Shows a modal dialog where a registration code is pasted and, on OK, written to a file whose
 * path the caller passes to ShowDialogP. The caller then reads _exit, which is 0 only after a
 * successful write and 1 otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security;
using Microsoft.Win32.SafeHandles;

namespace SView5
{
	public partial class DialogRegCode : System.Windows.Forms.Form
	{
		//public variables
		public int _exit = 0;
		
		private System.Windows.Forms.Button buttonVerify;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button buttonPayPal;
		//main function-local variables
		string _regfile = null;
		private System.Windows.Forms.TextBox codeBox;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DialogRegCode()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// _exit is set to 1 first, so closing through Cancel or the window frame reports that no
		/// code was stored. Passing paypal false hides the donation button before the dialog opens.
		/// </summary>
		unsafe public void ShowDialogP(string regfile, bool paypal)
		{
			_exit = 1;
			_regfile = regfile;
			
			if(!paypal)
			{
				buttonPayPal.Visible = false;
			}

			ShowDialog();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		private void DisposeComponents()
		{
			if( components != null )
			components.Dispose();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogRegCode));
			this.codeBox = new System.Windows.Forms.TextBox();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonVerify = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonPayPal = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// codeBox
			// 
			this.codeBox.Location = new System.Drawing.Point(12, 12);
			this.codeBox.Multiline = true;
			this.codeBox.Name = "codeBox";
			this.codeBox.Size = new System.Drawing.Size(463, 119);
			this.codeBox.TabIndex = 0;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(413, 148);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(62, 23);
			this.buttonCancel.TabIndex = 344;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(345, 148);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(62, 23);
			this.buttonOK.TabIndex = 343;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonVerify
			// 
			this.buttonVerify.Location = new System.Drawing.Point(12, 148);
			this.buttonVerify.Name = "buttonVerify";
			this.buttonVerify.Size = new System.Drawing.Size(93, 23);
			this.buttonVerify.TabIndex = 345;
			this.buttonVerify.Text = "Verify Code";
			this.buttonVerify.UseVisualStyleBackColor = true;
			this.buttonVerify.Visible = false;
			this.buttonVerify.Click += new System.EventHandler(this.buttonVerify_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.label1.Location = new System.Drawing.Point(111, 138);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(223, 13);
			this.label1.TabIndex = 346;
			this.label1.Text = "Please insert code using Ctrl+V and press OK.";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.label2.Location = new System.Drawing.Point(111, 154);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(214, 13);
			this.label2.TabIndex = 347;
			this.label2.Text = "Then re-open the \"About\" window to verifiy.";
			// 
			// buttonPayPal
			// 
			this.buttonPayPal.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlLight;
			this.buttonPayPal.FlatAppearance.BorderSize = 2;
			this.buttonPayPal.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlDark;
			this.buttonPayPal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonPayPal.Image = ((System.Drawing.Image)(resources.GetObject("buttonPayPal.Image")));
			this.buttonPayPal.Location = new System.Drawing.Point(23, 132);
			this.buttonPayPal.Name = "buttonPayPal";
			this.buttonPayPal.Size = new System.Drawing.Size(82, 42);
			this.buttonPayPal.TabIndex = 348;
			this.buttonPayPal.UseVisualStyleBackColor = true;
			this.buttonPayPal.Click += new System.EventHandler(this.buttonPayPal_Click);
			// 
			// DialogRegCode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(487, 175);
			this.Controls.Add(this.buttonPayPal);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonVerify);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.codeBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Name = "DialogRegCode";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Enter Registration Code...";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			_exit = 1;
			Close();
		}

		private void buttonVerify_Click(object sender, System.EventArgs e)
		{

		}

		private void buttonPayPal_Click(object sender, System.EventArgs e)
		{
			// The check lets only an https address through to Main.OpenDocumentOrAddress.
			string url = "https://www.paypal.com/cgi-bin/webscr?cmd=_donations&business=author@mail.example&item_name=Sample_Author&item_number=SView5&amount=7%2e00&currency_code=EUR";
			if (url != null && url.StartsWith("https://"))
			{
				Main.OpenDocumentOrAddress(url);
			}
		}

		/// <summary>
		/// With disposing true, the designer components are freed, and the finally block still runs
		/// base.Dispose if that step throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
				if (disposing)
				{
					try
					{
						DisposeComponents();
					}
					finally
					{
						base.Dispose(disposing);
					}

				}
				else
				{
					base.Dispose(disposing);
				}
		}
	
		/// <summary>
		/// Stores the pasted code in the registration file; an empty code is not stored. About
		/// verifies it.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			string code = codeBox.Text.Trim();
			// A blank entry leaves the dialog open, with _exit still 1.
			if (code.Length == 0) { return; }
			// WriteAllText replaces any earlier contents of the file with the trimmed code.
			System.IO.File.WriteAllText(_regfile, code);
			_exit = 0;
			Close();
		}

}
}
