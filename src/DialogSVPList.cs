/*
 * Lists the operators of the library's SVClass by name and, when an image is given, previews the
 * selected operator on a private copy of the image or of one area of it. ShowDialogP fills the
 * list, selects an entry, then shows the dialog modally. Each selection, checkbox change, Refresh
 * or accepted Settings run leads to UpdatePreview, which rebuilds the copy through CutScale only
 * when needed and reports the result through UpdateImageInfo. The copy lives in _prevsrc between
 * previews and is freed, together with the shown bitmap, after the dialog closes. ShowDialogS
 * takes the same path with no image and hides the preview controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Security;
using Microsoft.Win32.SafeHandles;

namespace SView5
{
	public partial class DialogSVPList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelImageInfo;
		private System.Windows.Forms.Label labelImageInfoL;
		private System.Windows.Forms.CheckBox checkBoxFastPreview;
		private System.Windows.Forms.CheckBox checkBoxAutoConv;
		
		//public this variables
		public int _flag = 0;
		/// <summary>
		/// Stays 1 unless Apply is pressed; Apply sets it to 0 and stores the chosen name in
		/// lastsel.
		/// </summary>
		public int _exit = 0;
		public int _svpnum = 0;
		public string progdir;
		public string envdir;
		public string envarcdir;
		/// <summary>
		/// Besides reporting the choice, lastsel is what ShowDialogP selects on the next showing
		/// when no selval is given.
		/// </summary>
		public string lastsel;
		
		//main function-local variables
		private System.Drawing.Image img = null;
		/// <summary>
		/// The caller's image, set by ShowDialogP; the preview reads it, but ShowDialogP frees only
		/// _prevsrc, not this buffer.
		/// </summary>
		unsafe private SV_GfxBuffer* _gfxb = null;
		/// <summary>
		/// 0 means _prevsrc holds no copy for the current call; UpdatePreview tests it before
		/// dereferencing _prevsrc, so it must be reset whenever _prevsrc is dropped.
		/// </summary>
		int initimg = 0;
		int valcombos = 0;

		//Custom preview area
		int _areaflag = 0;
		/// <summary>
		/// With _areaflag nonzero, these four give the left, top, width and height of the part of
		/// _gfxb that is previewed and handed to the Settings dialog.
		/// </summary>
		int _areaL = 0;
		int _areaT = 0;
		int _areaW = 0;
		int _areaH = 0;

		unsafe private SVClass* _svclass = null;
		unsafe private SVOperator** svpAction = null;
		
		private System.Windows.Forms.ListBox listBoxSVP;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelStatusL;
		private System.Windows.Forms.Label labelInfo;
		private System.Windows.Forms.Label labelStatus;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonRefresh;
		private System.Windows.Forms.Button buttonSettings;
		private System.Windows.Forms.PictureBox pictureBoxPreview;
		private System.Windows.Forms.Label labelFlags;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DialogSVPList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Turns the dialog into a plain list: the preview, Apply and their labels are hidden and
		/// Cancel becomes Done, so _exit stays 1. The null image makes every UpdatePreview show
		/// error text 9.
		/// </summary>
		unsafe public void ShowDialogS(string pdir, string edir, string erdir, string appdir, sbyte *selval)
		{
			int dialogwidthdiff;
			Point pictureBoxLoc;
			Point listBoxSVPLoc;

			pictureBoxPreview.Enabled = false;
			pictureBoxPreview.Visible = false;
			buttonOK.Visible = false;
			labelStatus.Visible = false;
			labelImageInfoL.Visible = false;
			labelStatusL.Visible = false;
			labelImageInfo.Visible = false;
			checkBoxAutoConv.Visible = false;
			checkBoxFastPreview.Visible = false;

			buttonRefresh.Visible = false;
			buttonCancel.Text = "Done";
			
			pictureBoxLoc = pictureBoxPreview.Location;
			listBoxSVPLoc = listBoxSVP.Location;
			// The two listBoxSVP.Width terms cancel, leaving the preview width minus the list's
			// left edge. With the designer values this gives 347 + (191 - 12) = 526, so the list
			// at X 12 now ends at 538, where the hidden preview ended.
			dialogwidthdiff = listBoxSVP.Width - listBoxSVP.Width - listBoxSVPLoc.X + pictureBoxPreview.Width;
			listBoxSVP.Width = pictureBoxLoc.X + dialogwidthdiff;

			ShowDialogP(null, pdir, edir, erdir, appdir, selval, 0, 0, 0, 0, 0);
		}

		unsafe public void ShowDialogS(string pdir, string edir, string erdir, string appdir)
		{
			// Without selval, the name kept in lastsel is selected.
			ShowDialogS(pdir, edir, erdir, appdir, null);
		}

		unsafe public void ShowDialogP(SV_GfxBuffer* src, string pdir, string edir, string erdir, string appdir, int areaflag, int areaL, int areaT, int areaW, int areaH)
		{
			ShowDialogP(src, pdir, edir, erdir, appdir, null, areaflag, areaL, areaT, areaW, areaH);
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
			this.listBoxSVP = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.labelStatusL = new System.Windows.Forms.Label();
			this.labelInfo = new System.Windows.Forms.Label();
			this.labelStatus = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonRefresh = new System.Windows.Forms.Button();
			this.buttonSettings = new System.Windows.Forms.Button();
			this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
			this.labelFlags = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.labelImageInfo = new System.Windows.Forms.Label();
			this.labelImageInfoL = new System.Windows.Forms.Label();
			this.checkBoxFastPreview = new System.Windows.Forms.CheckBox();
			this.checkBoxAutoConv = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// listBoxSVP
			// 
			this.listBoxSVP.FormattingEnabled = true;
			this.listBoxSVP.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
			this.listBoxSVP.Location = new System.Drawing.Point(12, 12);
			this.listBoxSVP.Name = "listBoxSVP";
			this.listBoxSVP.Size = new System.Drawing.Size(329, 173);
			this.listBoxSVP.Sorted = true;
			this.listBoxSVP.TabIndex = 1;
			this.listBoxSVP.SelectedIndexChanged += new System.EventHandler(this.listBoxSVP_SelectedIndexChanged);
			this.listBoxSVP.DoubleClick += new System.EventHandler(this.listBoxSVP_DoubleClick);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(11, 196);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(28, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Info:";
			// 
			// labelStatusL
			// 
			this.labelStatusL.AutoSize = true;
			this.labelStatusL.Location = new System.Drawing.Point(11, 245);
			this.labelStatusL.Name = "labelStatusL";
			this.labelStatusL.Size = new System.Drawing.Size(40, 13);
			this.labelStatusL.TabIndex = 3;
			this.labelStatusL.Text = "Result:";
			// 
			// labelInfo
			// 
			this.labelInfo.AutoSize = true;
			this.labelInfo.Location = new System.Drawing.Point(52, 196);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(45, 13);
			this.labelInfo.TabIndex = 4;
			this.labelInfo.Text = "No Info.";
			// 
			// labelStatus
			// 
			this.labelStatus.AutoSize = true;
			this.labelStatus.Location = new System.Drawing.Point(52, 245);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(49, 13);
			this.labelStatus.TabIndex = 5;
			this.labelStatus.Text = "No Error.";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(474, 268);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(65, 23);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(409, 268);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(65, 23);
			this.buttonOK.TabIndex = 7;
			this.buttonOK.Text = "Apply";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.Location = new System.Drawing.Point(347, 189);
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.Size = new System.Drawing.Size(65, 23);
			this.buttonRefresh.TabIndex = 9;
			this.buttonRefresh.Text = "Refresh";
			this.buttonRefresh.UseVisualStyleBackColor = true;
			this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
			// 
			// buttonSettings
			// 
			this.buttonSettings.Location = new System.Drawing.Point(473, 189);
			this.buttonSettings.Name = "buttonSettings";
			this.buttonSettings.Size = new System.Drawing.Size(65, 23);
			this.buttonSettings.TabIndex = 8;
			this.buttonSettings.Text = "Settings...";
			this.buttonSettings.UseVisualStyleBackColor = true;
			this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
			// 
			// pictureBoxPreview
			// 
			this.pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxPreview.Location = new System.Drawing.Point(347, 12);
			this.pictureBoxPreview.Name = "pictureBoxPreview";
			this.pictureBoxPreview.Size = new System.Drawing.Size(191, 173);
			this.pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxPreview.TabIndex = 295;
			this.pictureBoxPreview.TabStop = false;
			// 
			// labelFlags
			// 
			this.labelFlags.AutoSize = true;
			this.labelFlags.Location = new System.Drawing.Point(52, 213);
			this.labelFlags.Name = "labelFlags";
			this.labelFlags.Size = new System.Drawing.Size(45, 13);
			this.labelFlags.TabIndex = 297;
			this.labelFlags.Text = "No Info.";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(11, 213);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(35, 13);
			this.label4.TabIndex = 296;
			this.label4.Text = "Flags:";
			// 
			// labelImageInfo
			// 
			this.labelImageInfo.AutoSize = true;
			this.labelImageInfo.Location = new System.Drawing.Point(52, 261);
			this.labelImageInfo.Name = "labelImageInfo";
			this.labelImageInfo.Size = new System.Drawing.Size(45, 13);
			this.labelImageInfo.TabIndex = 299;
			this.labelImageInfo.Text = "No Info.";
			// 
			// labelImageInfoL
			// 
			this.labelImageInfoL.AutoSize = true;
			this.labelImageInfoL.Location = new System.Drawing.Point(11, 261);
			this.labelImageInfoL.Name = "labelImageInfoL";
			this.labelImageInfoL.Size = new System.Drawing.Size(39, 13);
			this.labelImageInfoL.TabIndex = 298;
			this.labelImageInfoL.Text = "Image:";
			// 
			// checkBoxFastPreview
			// 
			this.checkBoxFastPreview.AutoSize = true;
			this.checkBoxFastPreview.Location = new System.Drawing.Point(351, 222);
			this.checkBoxFastPreview.Name = "checkBoxFastPreview";
			this.checkBoxFastPreview.Size = new System.Drawing.Size(182, 17);
			this.checkBoxFastPreview.TabIndex = 300;
			this.checkBoxFastPreview.Text = "Fast Preview (wrong sizes/areas)";
			this.checkBoxFastPreview.UseVisualStyleBackColor = true;
			this.checkBoxFastPreview.CheckedChanged += new System.EventHandler(this.checkBoxFastPreview_CheckedChanged);
			// 
			// checkBoxAutoConv
			// 
			this.checkBoxAutoConv.AutoSize = true;
			this.checkBoxAutoConv.Checked = true;
			this.checkBoxAutoConv.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAutoConv.Location = new System.Drawing.Point(351, 243);
			this.checkBoxAutoConv.Name = "checkBoxAutoConv";
			this.checkBoxAutoConv.Size = new System.Drawing.Size(163, 17);
			this.checkBoxAutoConv.TabIndex = 301;
			this.checkBoxAutoConv.Text = "Auto-convert to 24/48/96 Bit";
			this.checkBoxAutoConv.UseVisualStyleBackColor = true;
			this.checkBoxAutoConv.CheckedChanged += new System.EventHandler(this.checkBoxAutoConv_CheckedChanged);
			// 
			// DialogSVPList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(547, 297);
			this.Controls.Add(this.checkBoxAutoConv);
			this.Controls.Add(this.checkBoxFastPreview);
			this.Controls.Add(this.labelImageInfo);
			this.Controls.Add(this.labelImageInfoL);
			this.Controls.Add(this.labelFlags);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.pictureBoxPreview);
			this.Controls.Add(this.buttonRefresh);
			this.Controls.Add(this.buttonSettings);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.labelStatus);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.labelStatusL);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listBoxSVP);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Name = "DialogSVPList";
			this.Text = "SVOperator Full List";
			this.Load += new System.EventHandler(this.DialogSVPList_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Builds the text "width x height x depth [flags]"; a nonzero sizechange takes width and
		/// height from gfxb and marks them with [M]. entrynum counts the flags added, each with a
		/// leading blank, so the closing step knows whether to trim.
		/// </summary>
		unsafe private void UpdateImageInfo(SV_GfxBuffer *gfxb, SV_GfxBuffer *size, int sizechange)
		{
			if(gfxb != null)
			{
				int entrynum = 0;
				// new version
				if(sizechange == 0)
				{
					// With sizechange 0, width and height come from size, so size must be non-null
					// here. Depth always comes from gfxb.
					string a = " x ";
					labelImageInfo.Text = "" + (UInt32)size->width + 
											a + (UInt32)size->height + 
											a + (UInt32)gfxb->depth;
					labelImageInfo.Text += " [";
				}
				else
				{
					string a = "[M] x ";
					labelImageInfo.Text = "" + (UInt32)gfxb->width + 
											a + (UInt32)gfxb->height + 
											a + (UInt32)gfxb->depth;
					labelImageInfo.Text += " [";
				}
				//HAM
				UInt32 flagham = Module1.IsHamBuffer(gfxb);
				// Only depths 6 and 8 are named; a HAM buffer of any other depth adds nothing and
				// is not counted.
				if(flagham != 0)
				{
					UInt32 _depth = (UInt32)gfxb->depth;
					if(_depth == 6)
					{
						labelImageInfo.Text += " HAM6";
						entrynum++;
					}
					else if(_depth == 8)
					{
						labelImageInfo.Text += " HAM8";
						entrynum++;
					}
				}

				//EHB
				UInt32 flagehb = Module1.IsEhbBuffer(gfxb);
				if(flagehb != 0)
				{
					labelImageInfo.Text += " EHB";
					entrynum++;
				}

				//alpha channels and alpha color
				if((UInt32)gfxb->Version > 2)
				{
					//get alpha color
					UInt32 transcolor = (UInt32)gfxb->transcolor;

					//output settings
					if((gfxb->img_channels & 2) != 0)	//8 bit alpha
					{
						// The alpha bits in img_channels are read only when the Version of gfxb
						// exceeds 2. Bits 2, 8, 16, 4 and 1 are tested independently, so
						// several can be listed together.
						labelImageInfo.Text += " 8 Bit Alpha";
						entrynum++;
					}
					if((gfxb->img_channels & 8) != 0) //16 bit alpha
					{
						labelImageInfo.Text += " 16 Bit Alpha";
						entrynum++;
					}
					if((gfxb->img_channels & 16) != 0) //32 bit alpha, yeah!!
					{
						labelImageInfo.Text += " 32 Bit Alpha";
						entrynum++;
					}
					if((gfxb->img_channels & 4) != 0) //alpha map
					{
						labelImageInfo.Text += " 8 Bit AlphaMap";
						entrynum++;
					}
					if((gfxb->img_channels & 1) != 0) //alpha col
					{
						// The transparent color is shown as the raw word transcolor.
						labelImageInfo.Text += " Transparent Color (" + 
											transcolor + ")";
						entrynum++;
					}
				}

				//file metatags exist
				if(Module1.SV_GetMetaData() != null)
				{
					labelImageInfo.Text += " Meta";
					entrynum++;
				}
				
				//general close parantheses
				if(entrynum == 0)
				{
					labelImageInfo.Text += "no special flags]";
				}
				else
				{
					char[] chs = { ' ' };
					// With flags present, the text ends like "320 x 256 x 6 [ HAM6"; cutting after
					// the last '[' and trimming gives "320 x 256 x 6 [HAM6]".
					int open = labelImageInfo.Text.LastIndexOf('[') + 1;
					labelImageInfo.Text = labelImageInfo.Text.Substring(0, open) + labelImageInfo.Text.Substring(open).TrimStart(chs); //remove the flags' leading blank
					labelImageInfo.Text += "]";
				}
			}
			else
			{
				labelImageInfo.Text = "No Info.";
			}
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			_exit= 0;
			lastsel = listBoxSVP.SelectedItem.ToString();
			this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			_exit = 1;
			Close();
		}

		private void buttonRefresh_Click(object sender, System.EventArgs e)
		{
			UpdatePreview(1);
			labelStatus.Text = "Refreshed preview.";
		}

		unsafe private void buttonSettings_Click(object sender, System.EventArgs e)
		{
			DialogSVPreferences dialogSVPreferences = new DialogSVPreferences();
			
			// The Settings dialog receives the full image and area, not the reduced preview copy.
			dialogSVPreferences.ShowDialogP(listBoxSVP.SelectedItem.ToString(), progdir, envdir, envarcdir, _gfxb, _areaflag, _areaL, _areaT, _areaW, _areaH);
			
			if(dialogSVPreferences._exit == 0)	//OK
			{
				// Mode 0 keeps the cached copy, so only the operator is run again.
				UpdatePreview(0);
			}

			dialogSVPreferences.Dispose();
		}

		private void listBoxSVP_DoubleClick(object sender, System.EventArgs e)
		{
			string s = listBoxSVP.SelectedItem.ToString();

			// A double-click opens Settings only when the selected operator has settings, as
			// decided in listBoxSVP_SelectedIndexChanged.
			if(buttonSettings.Enabled)
			buttonSettings_Click(sender, e);
		}

		private void DialogSVPList_Load(object sender, System.EventArgs e)
		{

		}

		private void checkBoxFastPreview_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdatePreview(0);
		}

		private void checkBoxAutoConv_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdatePreview(0);
		}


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
	
		//the image or area the preview works on (reduced with Fast Preview), built when initimg is 0
		unsafe private SV_GfxBuffer* _prevsrc = null;

		/// <summary>
		/// Lists the library's operators and shows the dialog. With src, the selected operator's
		/// result on a copy of src (or of its area L,T,W,H when areaflag is set) is previewed.
		/// selval (else lastsel) is selected first. Apply leaves _exit 0 and the name in lastsel.
		/// </summary>
		unsafe public void ShowDialogP(SV_GfxBuffer* src, string pdir, string edir, string erdir, string appdir, sbyte* selval, int areaflag, int areaL, int areaT, int areaW, int areaH)
		{
			int i;
			progdir = pdir;
			envdir = edir;
			envarcdir = erdir;
			_exit = 1;
			_gfxb = src;
			_areaflag = areaflag;
			_areaL = areaL; _areaT = areaT; _areaW = areaW; _areaH = areaH;
			initimg = 0;
			_svclass = Module1.SV_GetSVClass();
			svpAction = _svclass->Operators;
			listBoxSVP.Items.Clear();
			// Operators is read up to its first null entry. A name met twice is listed once, and
			// because the list is Sorted, indexes follow name order rather than array order.
			for (i = 0; svpAction[i] != null; i++)
			{
				string name = Module1._chartostring(svpAction[i]->Name);
				if (!listBoxSVP.Items.Contains(name)) listBoxSVP.Items.Add(name);
			}
			_svpnum = listBoxSVP.Items.Count;
			i = listBoxSVP.FindStringExact((selval != null) ? Module1._chartostring(selval) : (lastsel ?? ""));
			// An unknown name falls back to the first entry, while an empty list keeps -1 with
			// nothing selected. Setting the index raises SelectedIndexChanged, so the first
			// preview is built before the dialog appears.
			listBoxSVP.SelectedIndex = (i < 0 && _svpnum > 0) ? 0 : i;
			this.ShowDialog();
			// After the dialog closes, the preview bitmap and the copy are released; initimg is
			// reset on the next call, so the null _prevsrc is never read.
			if (pictureBoxPreview.Image != null) pictureBoxPreview.Image.Dispose();
			pictureBoxPreview.Image = null;
			Module1.SV_FreeGfxBuffer(_prevsrc);
			_prevsrc = null;
		}

		/// <summary>
		/// Info and flags of the selected operator; Settings only when it has settings; the
		/// preview follows.
		/// </summary>
		unsafe private void listBoxSVP_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listBoxSVP.SelectedItem == null) return;
			SVOperator* op = Module1.SV_FindOperator(listBoxSVP.SelectedItem.ToString());
			labelInfo.Text = Module1._chartostring(op->Info);
			// Bit 1 of Flags marks a size change, bit 2 a need for true colour, and a non-null
			// CPName marks settings. For example, Flags 3 without CPName gives "Changes size.
			// Needs true colour. ".
			labelFlags.Text = (((op->Flags & 1) != 0) ? "Changes size. " : "") + (((op->Flags & 2) != 0) ? "Needs true colour. " : "") + ((op->CPName != null) ? "Settings." : "");
			if (labelFlags.Text.Length == 0) labelFlags.Text = "None.";
			buttonSettings.Enabled = op->CPName != null;
			UpdatePreview(0);
		}

		/// <summary>
		/// Runs the selected operator on a copy of the image or area (Fast Preview: reduced to the
		/// preview's size) and shows the result, its error text and its image info. Auto-convert
		/// retries an operator refusing the depth (error 7) on 24, 48 and 96 bit copies. The copy
		/// is rebuilt from the image in mode 1 and when Fast Preview changes its size.
		/// </summary>
		unsafe void UpdatePreview(int mode)
		{
			SV_GfxBuffer* work = null;
			SV_GfxBuffer* conv;
			SV_GfxBuffer size;
			int[] depths = { 24, 48, 96 };
			int x = 0, y = 0, w, h, nw, nh, i;
			uint ret;
			if (_gfxb == null || listBoxSVP.SelectedItem == null)
			{
				// With no image or no selection, only error text 9 and "No Info." are shown.
				labelStatus.Text = Module1._chartostring(Module1.SVL_GetErrorString(9));
				UpdateImageInfo(null, null, 0);
				return;
			}
			w = (*_gfxb).width; h = (*_gfxb).height;
			if (_areaflag != 0) { x = _areaL; y = _areaT; w = _areaW; h = _areaH; }
			nw = w; nh = h;
			// Fast Preview shrinks only a source larger than the picture box, keeping its aspect
			// ratio. For example, 1000 x 500 fitted into 191 x 173 gives f = 0.191, so 191 x 95;
			// Max keeps each side at least 1.
			if (checkBoxFastPreview.Checked && (w > pictureBoxPreview.Width || h > pictureBoxPreview.Height))
			{
				double f = Math.Min((double)pictureBoxPreview.Width / w, (double)pictureBoxPreview.Height / h);
				nw = Math.Max(1, (int)(w * f)); nh = Math.Max(1, (int)(h * f));
			}
			// initimg is tested before _prevsrc is dereferenced, so a missing copy is built
			// without being read; mode 1 forces a fresh copy from _gfxb.
			if (mode == 1 || initimg == 0 || (*_prevsrc).width != nw || (*_prevsrc).height != nh)
			{
				Module1.SV_FreeGfxBuffer(_prevsrc);
				_prevsrc = CutScale(_gfxb, x, y, w, h, nw, nh);
				initimg = 1;
			}
			SVOperator* op = Module1.SV_FindOperator(listBoxSVP.SelectedItem.ToString());
			ret = Module1.SV_Operation(_prevsrc, &work, op->Op, null);
			// Only result 7 triggers retries. Each retry runs on a new copy of _prevsrc converted
			// to 24, then 48, then 96 bit, and the loop stops at the first other result; _prevsrc
			// itself keeps its depth.
			for (i = 0; ret == 7 && checkBoxAutoConv.Checked && i < depths.Length; i++)
			{
				conv = Module1.SV_CopyGfxBuffer(_prevsrc);
				Module1.ConvertDepth(conv, depths[i]);
				ret = Module1.SV_Operation(conv, &work, op->Op, null);
				Module1.SV_FreeGfxBuffer(conv);
			}
			labelStatus.Text = Module1._chartostring(Module1.SVL_GetErrorString(ret));
			// A failed run shows the unprocessed copy instead of a result.
			img = Module1.SV_GfxBufferToBitmap((ret == 0) ? work : _prevsrc, 1);
			if (pictureBoxPreview.Image != null) pictureBoxPreview.Image.Dispose();
			pictureBoxPreview.Image = img;
			// size carries the full image or area size, so the info shows real dimensions even for
			// a reduced copy. The exception is a successful size-changing operator, for which
			// UpdateImageInfo shows work's own size.
			size.width = w; size.height = h;
			UpdateImageInfo((ret == 0) ? work : _prevsrc, &size, (ret == 0) ? (op->Flags & 1) : 0);
			Module1.SV_FreeGfxBuffer(work);
		}

		/// <summary>
		/// A copy of the part x,y,w,h of src scaled to nw x nh (nearest pixel), at src's depth with
		/// its palette, alpha and transparent colour.
		/// </summary>
		unsafe private static SV_GfxBuffer* CutScale(SV_GfxBuffer* src, int x, int y, int w, int h, int nw, int nh)
		{
			SV_GfxBuffer* n = Module1.SV_AllocGfxBuffer(nw, nh, (*src).depth);
			int bpp = Module1.BytesPerPixel((*src).depth);
			if ((*src).palette != null) Buffer.MemoryCopy((*src).palette, (*n).palette, 1024, 1024);
			(*n).palnum = (*src).palnum;
			(*n).flags = (*src).flags;
			(*n).img_channels = (*src).img_channels;
			(*n).transcolor = (*src).transcolor;
			// If src has an alpha plane, one is added to n before the loop fills it pixel by
			// pixel.
			if ((*src).alpha != null) Module1.SV_AddAlpha(n, 255);
			for (int j = 0; j < nh; j++)
				for (int i = 0; i < nw; i++)
				{
					// Nearest pixel by integer division: with w 10 and nw 4, columns i 0 to 3 read
					// x + 0, 2, 5 and 7. Data rows step by bytesperline, while alpha is indexed by
					// width with one byte per pixel.
					int sx = x + i * w / nw, sy = y + j * h / nh;
					Buffer.MemoryCopy((*src).data + sy * (*src).bytesperline + sx * bpp, (*n).data + j * (*n).bytesperline + i * bpp, bpp, bpp);
					if ((*src).alpha != null) (*n).alpha[j * nw + i] = (*src).alpha[sy * (*src).width + sx];
				}
			return n;
		}

}
}
