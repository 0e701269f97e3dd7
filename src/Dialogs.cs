/*
 * Three modal WinForms dialogs, each opened with ShowDialogP and read back through public fields
 * once the modal call returns. DialogCPSlider edits an int within a range, and DialogCPString
 * edits a native sbyte string. Both start with _exit at 1, and only OK sets it to 0, so closing by
 * Cancel or the window frame reads as 1. Native text crosses through Module1._chartostring and
 * _stringtochar, and DialogCPString keeps the buffer it last allocated in tmp. DialogInstanceInfo
 * lists given lines and copies one line or all of them to the clipboard.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Security.Principal;
using System.Runtime.InteropServices;//DllImport, etc.

using System.ComponentModel; //CancelEventArgs, etc
using System.Runtime.ExceptionServices;
using System.Security;
using System.Security.Cryptography;//AES, Rijndael
using System.Drawing;//Bitmap, Image, etc
using System.Collections.Generic; //List

namespace SView5
{
	public class DialogCPSlider : Form
	{
		public DialogCPSlider()
		{
			InitializeComponent();
		}
		public unsafe void ShowDialogP([In]int min, [In]int max, [In]int cont, [In]sbyte* name, [In]sbyte* desc)
		{
			// _result is preset to cont so that an unchanged value is still reported if the user
			// presses OK without touching the control.
			_result = cont;
			_exit = 1;

			labelName.Text = Module1._chartostring(name);
			labelDesc.Text = Module1._chartostring(desc);
			labelMin.Text = System.String.Format("{0}", min);
			labelMax.Text = System.String.Format("{0}", max);
			numericUpDownCont.Minimum = min;
			numericUpDownCont.Maximum = max;
			// Value must be set after Minimum and Maximum, because a NumericUpDown throws
			// ArgumentOutOfRangeException for a value outside its range; with min 0 and max 10, a
			// cont of 5 is accepted but 12 throws here. A changed Value also raises ValueChanged,
			// which rewrites _result.
			numericUpDownCont.Value = cont;
			ShowDialog();
		}
		public int _exit;
		public int _result;
		private System.Windows.Forms.Label labelNameL;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelDesc;
		private System.Windows.Forms.Label labelDescL;
		private System.Windows.Forms.Label labelMax;
		private System.Windows.Forms.Label labelMin;
		private System.Windows.Forms.NumericUpDown numericUpDownCont;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		#region Windows Form Designer generated code
		private System.ComponentModel.Container components = null;
		private void InitializeComponent()
		{
			this.labelNameL = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.labelDesc = new System.Windows.Forms.Label();
			this.labelDescL = new System.Windows.Forms.Label();
			this.labelMax = new System.Windows.Forms.Label();
			this.labelMin = new System.Windows.Forms.Label();
			this.numericUpDownCont = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCont)).BeginInit();
			this.SuspendLayout();
			// 
			// labelNameL
			// 
			this.labelNameL.AutoSize = true;
			this.labelNameL.Location = new System.Drawing.Point(12, 16);
			this.labelNameL.Name = "labelNameL";
			this.labelNameL.Size = new System.Drawing.Size(35, 13);
			this.labelNameL.TabIndex = 0;
			this.labelNameL.Text = "Name";
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(83, 16);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(27, 13);
			this.labelName.TabIndex = 1;
			this.labelName.Text = "N/A";
			// 
			// labelDesc
			// 
			this.labelDesc.AutoSize = true;
			this.labelDesc.Location = new System.Drawing.Point(83, 38);
			this.labelDesc.Name = "labelDesc";
			this.labelDesc.Size = new System.Drawing.Size(27, 13);
			this.labelDesc.TabIndex = 3;
			this.labelDesc.Text = "N/A";
			// 
			// labelDescL
			// 
			this.labelDescL.AutoSize = true;
			this.labelDescL.Location = new System.Drawing.Point(12, 38);
			this.labelDescL.Name = "labelDescL";
			this.labelDescL.Size = new System.Drawing.Size(60, 13);
			this.labelDescL.TabIndex = 2;
			this.labelDescL.Text = "Description";
			// 
			// labelMax
			// 
			this.labelMax.AutoSize = true;
			this.labelMax.Location = new System.Drawing.Point(214, 61);
			this.labelMax.Name = "labelMax";
			this.labelMax.Size = new System.Drawing.Size(67, 13);
			this.labelMax.TabIndex = 5;
			this.labelMax.Text = "9999999999";
			this.labelMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelMin
			// 
			this.labelMin.AutoSize = true;
			this.labelMin.Location = new System.Drawing.Point(12, 61);
			this.labelMin.Name = "labelMin";
			this.labelMin.Size = new System.Drawing.Size(67, 13);
			this.labelMin.TabIndex = 4;
			this.labelMin.Text = "9999999999";
			this.labelMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numericUpDownCont
			// 
			this.numericUpDownCont.Location = new System.Drawing.Point(84, 59);
			this.numericUpDownCont.Name = "numericUpDownCont";
			this.numericUpDownCont.Size = new System.Drawing.Size(124, 20);
			this.numericUpDownCont.TabIndex = 6;
			this.numericUpDownCont.ValueChanged += new System.EventHandler(this.numericUpDownCont_ValueChanged);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(129, 95);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(76, 21);
			this.buttonOK.TabIndex = 7;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(204, 95);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(76, 21);
			this.buttonCancel.TabIndex = 8;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// DialogCPSlider
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(286, 122);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.numericUpDownCont);
			this.Controls.Add(this.labelMax);
			this.Controls.Add(this.labelMin);
			this.Controls.Add(this.labelDesc);
			this.Controls.Add(this.labelDescL);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.labelNameL);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Name = "DialogCPSlider";
			this.Text = "Select Value";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownCont)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private void numericUpDownCont_ValueChanged(System.Object sender, System.EventArgs e)
		{
			// Value is a decimal, but it stays within the int bounds given as Minimum and Maximum,
			// so the cast keeps the whole number.
			_result = (int)this.numericUpDownCont.Value;
		}
		private void buttonOK_Click(System.Object sender, System.EventArgs e)
		{
			_exit = 0;
			Close();
		}
		private void buttonCancel_Click(System.Object sender, System.EventArgs e)
		{
			_exit = 1;
			Close();
		}
		#endregion

		/// <summary>
		/// The try/finally makes base.Dispose run even if disposing the component container throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}

	public class DialogCPString : Form
    {
        public DialogCPString()
        {
            InitializeComponent();
        }
        public unsafe void ShowDialogP([In]int min, [In]int max, [In]sbyte* cont, [In]sbyte* name, [In]sbyte* desc, [In]sbyte* mask, [In]sbyte* type)
        {
            // This value is replaced below by a fresh copy of cont, so _result never points at
            // the caller's own buffer.
            _result = cont;
            _exit = 1;
            // cont is copied into a buffer that this dialog owns through tmp, so the TextChanged
            // handler may free it later without touching the caller's memory.
            _result = tmp = Module1._stringtochar(Module1._chartostring(cont));
            labelName.Text = Module1._chartostring(name);
            labelDesc.Text = Module1._chartostring(desc);
            labelMin.Text = System.String.Format("{0}", min);
            labelMax.Text = System.String.Format("{0}", max);
            labelMask.Text = Module1._chartostring(mask);
            labelType.Text = Module1._chartostring(type);
            // When the new text differs from the box's current text, this raises TextChanged,
            // which frees the copy made above and allocates another from the same text.
            textBoxCont.Text = Module1._chartostring(cont);
            ShowDialog();
        }

        public int _exit;
        /// <summary>
        /// _result is the pointer the caller reads after ShowDialogP returns; after the first
        /// assignment in ShowDialogP it equals tmp.
        /// </summary>
        public unsafe sbyte* _result;
        /// <summary>
        /// tmp holds the latest buffer from _stringtochar, and it is freed only when the text
        /// changes again; min, max, mask and type are only shown in labels and are not checked
        /// against the text.
        /// </summary>
        public unsafe sbyte* tmp;
        private System.Windows.Forms.TextBox textBoxCont;
        private System.Windows.Forms.Label labelMinL;
        private System.Windows.Forms.Label labelMaxL;
        private System.Windows.Forms.Label labelMax;
        private System.Windows.Forms.Label labelTypeL;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.Label labelMask;
        private System.Windows.Forms.Label labelMaskL;
        private System.Windows.Forms.Label labelMin;
        #region Windows Form Designer generated code
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelDesc;
        private System.Windows.Forms.Label labelDescL;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelNameL;
        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelDesc = new System.Windows.Forms.Label();
            this.labelDescL = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelNameL = new System.Windows.Forms.Label();
            this.textBoxCont = new System.Windows.Forms.TextBox();
            this.labelMinL = new System.Windows.Forms.Label();
            this.labelMaxL = new System.Windows.Forms.Label();
            this.labelMax = new System.Windows.Forms.Label();
            this.labelTypeL = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.labelMask = new System.Windows.Forms.Label();
            this.labelMaskL = new System.Windows.Forms.Label();
            this.labelMin = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(325, 119);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(76, 21);
            this.buttonCancel.TabIndex = 17;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(250, 119);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(76, 21);
            this.buttonOK.TabIndex = 16;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelDesc
            // 
            this.labelDesc.AutoSize = true;
            this.labelDesc.Location = new System.Drawing.Point(78, 30);
            this.labelDesc.Name = "labelDesc";
            this.labelDesc.Size = new System.Drawing.Size(27, 13);
            this.labelDesc.TabIndex = 12;
            this.labelDesc.Text = "N/A";
            // 
            // labelDescL
            // 
            this.labelDescL.AutoSize = true;
            this.labelDescL.Location = new System.Drawing.Point(7, 30);
            this.labelDescL.Name = "labelDescL";
            this.labelDescL.Size = new System.Drawing.Size(60, 13);
            this.labelDescL.TabIndex = 11;
            this.labelDescL.Text = "Description";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(78, 8);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(27, 13);
            this.labelName.TabIndex = 10;
            this.labelName.Text = "N/A";
            // 
            // labelNameL
            // 
            this.labelNameL.AutoSize = true;
            this.labelNameL.Location = new System.Drawing.Point(7, 8);
            this.labelNameL.Name = "labelNameL";
            this.labelNameL.Size = new System.Drawing.Size(35, 13);
            this.labelNameL.TabIndex = 9;
            this.labelNameL.Text = "Name";
            // 
            // textBoxCont
            // 
            this.textBoxCont.Location = new System.Drawing.Point(10, 51);
            this.textBoxCont.Name = "textBoxCont";
            this.textBoxCont.Size = new System.Drawing.Size(391, 20);
            this.textBoxCont.TabIndex = 18;
            this.textBoxCont.TextChanged += new System.EventHandler(this.textBoxCont_TextChanged);
            // 
            // labelMinL
            // 
            this.labelMinL.AutoSize = true;
            this.labelMinL.Location = new System.Drawing.Point(10, 74);
            this.labelMinL.Name = "labelMinL";
            this.labelMinL.Size = new System.Drawing.Size(42, 13);
            this.labelMinL.TabIndex = 19;
            this.labelMinL.Text = "MinLen";
            // 
            // labelMaxL
            // 
            this.labelMaxL.AutoSize = true;
            this.labelMaxL.Location = new System.Drawing.Point(10, 95);
            this.labelMaxL.Name = "labelMaxL";
            this.labelMaxL.Size = new System.Drawing.Size(45, 13);
            this.labelMaxL.TabIndex = 20;
            this.labelMaxL.Text = "MaxLen";
            // 
            // labelMax
            // 
            this.labelMax.AutoSize = true;
            this.labelMax.Location = new System.Drawing.Point(55, 95);
            this.labelMax.Name = "labelMax";
            this.labelMax.Size = new System.Drawing.Size(67, 13);
            this.labelMax.TabIndex = 14;
            this.labelMax.Text = "9999999999";
            this.labelMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTypeL
            // 
            this.labelTypeL.AutoSize = true;
            this.labelTypeL.Location = new System.Drawing.Point(134, 95);
            this.labelTypeL.Name = "labelTypeL";
            this.labelTypeL.Size = new System.Drawing.Size(31, 13);
            this.labelTypeL.TabIndex = 23;
            this.labelTypeL.Text = "Type";
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new System.Drawing.Point(173, 95);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(27, 13);
            this.labelType.TabIndex = 24;
            this.labelType.Text = "N/A";
            // 
            // labelMask
            // 
            this.labelMask.AutoSize = true;
            this.labelMask.Location = new System.Drawing.Point(173, 74);
            this.labelMask.Name = "labelMask";
            this.labelMask.Size = new System.Drawing.Size(27, 13);
            this.labelMask.TabIndex = 22;
            this.labelMask.Text = "N/A";
            // 
            // labelMaskL
            // 
            this.labelMaskL.AutoSize = true;
            this.labelMaskL.Location = new System.Drawing.Point(134, 74);
            this.labelMaskL.Name = "labelMaskL";
            this.labelMaskL.Size = new System.Drawing.Size(33, 13);
            this.labelMaskL.TabIndex = 21;
            this.labelMaskL.Text = "Mask";
            // 
            // labelMin
            // 
            this.labelMin.AutoSize = true;
            this.labelMin.Location = new System.Drawing.Point(55, 74);
            this.labelMin.Name = "labelMin";
            this.labelMin.Size = new System.Drawing.Size(67, 13);
            this.labelMin.TabIndex = 13;
            this.labelMin.Text = "9999999999";
            this.labelMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DialogCPString
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 149);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.labelTypeL);
            this.Controls.Add(this.labelMask);
            this.Controls.Add(this.labelMaskL);
            this.Controls.Add(this.labelMaxL);
            this.Controls.Add(this.labelMinL);
            this.Controls.Add(this.textBoxCont);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelMax);
            this.Controls.Add(this.labelMin);
            this.Controls.Add(this.labelDesc);
            this.Controls.Add(this.labelDescL);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelNameL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "DialogCPString";
            this.Text = "Select Value";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Each edit frees the previous buffer before converting the new text, so only one
        /// allocated copy is alive at a time, and the last one outlives the dialog for the caller
        /// to read.
        /// </summary>
        private unsafe void textBoxCont_TextChanged(System.Object sender, System.EventArgs e)
        {
            if (tmp != null)
            {
                Module1._freechar(tmp);
            }
            _result = tmp = Module1._stringtochar(textBoxCont.Text);
        }
        private void buttonOK_Click(System.Object sender, System.EventArgs e)
        {
            _exit = 0;
            Close();
        }
        private void buttonCancel_Click(System.Object sender, System.EventArgs e)
        {
            _exit = 1;
            Close();
        }
        #endregion

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }

    public class DialogInstanceInfo : Form
    {
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Button buttonCopyLineToClip;
        private System.Windows.Forms.Button buttonCopyAllToClip;
        private System.Windows.Forms.TextBox textBoxTag;
        private System.Windows.Forms.ListBox listBoxTags;

        /// <summary>
        /// max_index is the number of lines passed to ShowDialogP; it stays 0 if the dialog is
        /// shown some other way, so copy-all then copies nothing.
        /// </summary>
        public int max_index;
        /// <summary>
        /// save_mode is 1 only while the copy-all handler is stepping through the list.
        /// </summary>
        public int save_mode;

        public DialogInstanceInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows lines in the list, one item each, under the given window title; max_index is their
        /// count, as the copy-all handler expects.
        /// </summary>
        public void ShowDialogP(string title, string[] lines)
        {
            this.Text = title;
            this.listBoxTags.Items.Clear();
            this.listBoxTags.Items.AddRange(lines);
            max_index = lines.Length;
            ShowDialog();
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.Container components = null;
        private void InitializeComponent()
        {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonEdit = new System.Windows.Forms.Button();
            this.buttonCopyLineToClip = new System.Windows.Forms.Button();
            this.buttonCopyAllToClip = new System.Windows.Forms.Button();
            this.textBoxTag = new System.Windows.Forms.TextBox();
            this.listBoxTags = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Enabled = false;
            this.buttonCancel.Location = new System.Drawing.Point(596, 394);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(95, 22);
            this.buttonCancel.TabIndex = 20;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(502, 394);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(95, 22);
            this.buttonOK.TabIndex = 19;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Enabled = false;
            this.buttonEdit.Location = new System.Drawing.Point(289, 394);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new System.Drawing.Size(95, 22);
            this.buttonEdit.TabIndex = 18;
            this.buttonEdit.Text = "Edit...";
            this.buttonEdit.UseVisualStyleBackColor = true;
            // 
            // buttonCopyLineToClip
            // 
            this.buttonCopyLineToClip.Location = new System.Drawing.Point(101, 394);
            this.buttonCopyLineToClip.Name = "buttonCopyLineToClip";
            this.buttonCopyLineToClip.Size = new System.Drawing.Size(95, 22);
            this.buttonCopyLineToClip.TabIndex = 17;
            this.buttonCopyLineToClip.Text = "Line To Clip";
            this.buttonCopyLineToClip.UseVisualStyleBackColor = true;
            this.buttonCopyLineToClip.Click += new System.EventHandler(this.buttonCopyLineToClip_Click);
            // 
            // buttonCopyAllToClip
            // 
            this.buttonCopyAllToClip.Location = new System.Drawing.Point(7, 394);
            this.buttonCopyAllToClip.Name = "buttonCopyAllToClip";
            this.buttonCopyAllToClip.Size = new System.Drawing.Size(95, 22);
            this.buttonCopyAllToClip.TabIndex = 16;
            this.buttonCopyAllToClip.Text = "Details To Clip";
            this.buttonCopyAllToClip.UseVisualStyleBackColor = true;
            this.buttonCopyAllToClip.Click += new System.EventHandler(this.buttonCopyAllToClip_Click);
            // 
            // textBoxTag
            // 
            this.textBoxTag.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTag.Location = new System.Drawing.Point(9, 367);
            this.textBoxTag.Name = "textBoxTag";
            this.textBoxTag.Size = new System.Drawing.Size(682, 20);
            this.textBoxTag.TabIndex = 15;
            // 
            // listBoxTags
            // 
            this.listBoxTags.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listBoxTags.FormattingEnabled = true;
            this.listBoxTags.ItemHeight = 14;
            this.listBoxTags.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.listBoxTags.Location = new System.Drawing.Point(9, 8);
            this.listBoxTags.Name = "listBoxTags";
            this.listBoxTags.Size = new System.Drawing.Size(682, 354);
            this.listBoxTags.TabIndex = 14;
            this.listBoxTags.SelectedValueChanged += new System.EventHandler(this.listBoxTags_SelectedValueChanged);
            // 
            // DialogInstanceInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 424);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonCopyLineToClip);
            this.Controls.Add(this.buttonCopyAllToClip);
            this.Controls.Add(this.textBoxTag);
            this.Controls.Add(this.listBoxTags);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "DialogInstanceInfo";
            this.Text = "SView5 Program & Instance Info";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void listBoxTags_SelectedValueChanged(System.Object sender, System.EventArgs e)
        {
            // Clearing the selection also raises this event, with SelectedItem null, so the text
            // box keeps its last line then.
            if (this.listBoxTags.SelectedItem != null)
            {
                textBoxTag.Text = this.listBoxTags.SelectedItem.ToString();
            }
        }
        /// <summary>
        /// Gathers every line by moving the selection through each index and reading SelectedItem,
        /// then restores the earlier selection, which may be -1 for none. For the lines "a" and "b"
        /// the clipboard gets "a\r\nb\r\n", and the line box ends up showing the last line.
        /// </summary>
        private void buttonCopyAllToClip_Click(System.Object sender, System.EventArgs e)
        {
            int i, selected;
            string msg;
            save_mode = 1;
            selected = this.listBoxTags.SelectedIndex;
            msg = "";
            i = 0;
            if (i < max_index)
            {
                do
                {
                    this.listBoxTags.SelectedIndex = i;
                    msg = string.Concat(msg, string.Concat(this.listBoxTags.SelectedItem.ToString(), "\r\n"));
                    i++;
                } while (i < max_index);
            }
            // Clipboard.SetText throws on an empty string, so the call is skipped when there are
            // no lines.
            if (!string.IsNullOrEmpty(msg))
            {
                Clipboard.SetText(msg);
            }
            this.listBoxTags.SelectedIndex = selected;
            save_mode = 0;
        }

        private void buttonCopyLineToClip_Click(System.Object sender, System.EventArgs e)
        {
            // The same guard applies here: an empty line box leaves the clipboard unchanged
            // instead of throwing.
            if (!string.IsNullOrEmpty(this.textBoxTag.Text))
            {
                Clipboard.SetText(this.textBoxTag.Text);
            }
        }
		private void buttonOK_Click(System.Object sender, System.EventArgs e)
		{
			Close();
		}
		#endregion

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
	}

}
