/*
 * Lets the user choose a rectangular crop of an SV_GfxBuffer image by four margins (left, top,
 * right, bottom), entered in spin boxes or dragged with the mouse over the cropped preview.
 * ShowDialogP stores the buffer pointer, zeroes the margins and runs the form modally. Every
 * margin change goes through numericUpDownLTWH_ValueChanged, which narrows the spin-box limits,
 * refreshes the labels, re-crops pictureBoxPreview and redraws the red outline on the
 * pictureBoxFull thumbnail. A mouse drag maps preview pixels to source pixels relative to the
 * current crop, so each drag narrows the crop further. On OK the caller reads numL, numT, numW and
 * numH with _exit at 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Imaging;


namespace SView5
{
	public partial class DialogAreaSelect : System.Windows.Forms.Form
	{
		/// <summary>
		/// Result flag. ShowDialogP sets it to 1, and only buttonOK_Click sets it to 0, so closing
		/// by Cancel or the window frame leaves 1.
		/// </summary>
		public int _exit;

		int initimg;
		int finalcrop;
		/// <summary>
		/// While this is 0, numericUpDownLTWH_ValueChanged does nothing. pictureBoxPreview_MouseUp
		/// clears it while it writes the margins, then runs the handler once by hand.
		/// </summary>
		int chkval;

		/// <summary>
		/// Source image read by every handler, so ShowDialogP must set it before the form is shown.
		/// </summary>
		unsafe SV_GfxBuffer* gfxb;
		public unsafe SV_GfxBuffer* resgfxb;


		/// <summary>
		/// Result on OK: numL and numT are the crop's left and top in source pixels. numW and numH
		/// are the crop's width and height, not the right and bottom margins held by the spin
		/// boxes.
		/// </summary>
		public int numL;
		public int numT;
		public int numW;
		public int numH;

		private System.Windows.Forms.Label labelAreaPos;
		private System.Windows.Forms.Button buttonToggle;

		private System.Windows.Forms.Label labelAreaX;
		private System.Windows.Forms.Label labelArea;

		private System.Windows.Forms.Label labelSize;
		private System.Windows.Forms.Label labelSizeX;
		private System.Windows.Forms.Label labelCropSize;
		private System.Windows.Forms.Label labelCropSizeX;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelMousePos;
		private System.Windows.Forms.PictureBox pictureBoxFull;
		private System.Windows.Forms.PictureBox pictureBoxPreview;
		private System.Windows.Forms.Button buttonH;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numericUpDownH;
		private System.Windows.Forms.Button buttonT;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDownT;
		private System.Windows.Forms.Button buttonW;
		private System.Windows.Forms.Label labelW;
		private System.Windows.Forms.NumericUpDown numericUpDownW;
		private System.Windows.Forms.Button buttonL;
		private System.Windows.Forms.Label labelL;
		private System.Windows.Forms.NumericUpDown numericUpDownL;
		private System.Windows.Forms.Button buttonAll;
		private System.Windows.Forms.Button buttonOK;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DialogAreaSelect()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// show is 1 while the red outline is on the thumbnail. start is 1 between mouse down and
		/// mouse up on the preview. drag is 1 once a dashed frame is on screen that must be erased
		/// before the next one is drawn.
		/// </summary>
		int show = 0;
		int start = 0;
		int drag = 0;
		/// <summary>
		/// x0,y0 is the press point in preview client pixels, rX..rH is the last dashed frame in
		/// screen pixels, and newx,newy is the press point in source pixels relative to the crop's
		/// top-left.
		/// </summary>
		int x0,y0,rX,rY,rW,rH,newx,newy;


		/// <summary>
		/// Blocks until the dialog closes, since it ends in ShowDialog. The limits set here are
		/// only a start; the first margin change replaces them with limits that keep at least one
		/// pixel of crop.
		/// </summary>
		public unsafe void ShowDialogP(SV_GfxBuffer *source)
		{
			gfxb = source;
			resgfxb = null;

			_exit = 1;
			chkval = 1;

			initimg = 0;
			finalcrop = 0;
			start = 0;

			numericUpDownL.Minimum = 0;
			numericUpDownT.Minimum = 0;
			numericUpDownW.Minimum = 0;
			numericUpDownH.Minimum = 0;
			numericUpDownL.Maximum = gfxb->width - 1;
			numericUpDownT.Maximum = gfxb->height - 1;
			numericUpDownW.Maximum = gfxb->width - 1;
			numericUpDownH.Maximum = gfxb->height - 1;

			numericUpDownL.Value = 0;
			numericUpDownT.Value = 0;
			numericUpDownW.Value = 0;
			numericUpDownH.Value = 0;

			labelSize.Text = "" + gfxb->width + " x " + gfxb->height;
			labelCropSize.Text = "" + gfxb->width + " x " + gfxb->height;


			int l = (int)numericUpDownL.Value;
			int t = (int)numericUpDownT.Value;
			int w = (int)numericUpDownW.Value;
			int h = (int)numericUpDownH.Value;

			labelAreaPos.Text = "abs: " + l + ", " + t + ", " + (gfxb->width-w) + ", " + (gfxb->height-h);

			
			show = 0;

			initimg = 1;
			
			// Both previews are built before the form appears, so the first paint shows the whole
			// image.
			UpdatePreview();
			UpdateFullPreview();

			this.ShowDialog();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		private void DisposeComponents()
		{
			if(components != null)
			{
				components.Dispose();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
			this.buttonH = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.numericUpDownH = new System.Windows.Forms.NumericUpDown();
			this.buttonT = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDownT = new System.Windows.Forms.NumericUpDown();
			this.buttonW = new System.Windows.Forms.Button();
			this.labelW = new System.Windows.Forms.Label();
			this.numericUpDownW = new System.Windows.Forms.NumericUpDown();
			this.buttonL = new System.Windows.Forms.Button();
			this.labelL = new System.Windows.Forms.Label();
			this.numericUpDownL = new System.Windows.Forms.NumericUpDown();
			this.buttonAll = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.labelAreaX = new System.Windows.Forms.Label();
			this.labelArea = new System.Windows.Forms.Label();
			this.labelSize = new System.Windows.Forms.Label();
			this.labelSizeX = new System.Windows.Forms.Label();
			this.labelCropSize = new System.Windows.Forms.Label();
			this.labelCropSizeX = new System.Windows.Forms.Label();
			this.labelMousePos = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.pictureBoxFull = new System.Windows.Forms.PictureBox();
			this.buttonToggle = new System.Windows.Forms.Button();
			this.labelAreaPos = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownT)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownW)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFull)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBoxPreview
			// 
			this.pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxPreview.Location = new System.Drawing.Point(58, 31);
			this.pictureBoxPreview.Name = "pictureBoxPreview";
			this.pictureBoxPreview.Size = new System.Drawing.Size(469, 429);
			this.pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxPreview.TabIndex = 296;
			this.pictureBoxPreview.TabStop = false;
			this.pictureBoxPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview_MouseDown);
			this.pictureBoxPreview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview_MouseMove);
			this.pictureBoxPreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview_MouseUp);
			// 
			// buttonH
			// 
			this.buttonH.Location = new System.Drawing.Point(477, 466);
			this.buttonH.Name = "buttonH";
			this.buttonH.Size = new System.Drawing.Size(50, 23);
			this.buttonH.TabIndex = 295;
			this.buttonH.Text = "Reset";
			this.buttonH.UseVisualStyleBackColor = true;
			this.buttonH.Click += new System.EventHandler(this.buttonH_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(389, 470);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 13);
			this.label3.TabIndex = 294;
			this.label3.Text = "Bottom";
			// 
			// numericUpDownH
			// 
			this.numericUpDownH.Location = new System.Drawing.Point(430, 468);
			this.numericUpDownH.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.numericUpDownH.Name = "numericUpDownH";
			this.numericUpDownH.Size = new System.Drawing.Size(45, 20);
			this.numericUpDownH.TabIndex = 292;
			this.numericUpDownH.ValueChanged += new System.EventHandler(this.numericUpDownLTWH_ValueChanged);
			// 
			// buttonT
			// 
			this.buttonT.Location = new System.Drawing.Point(134, 5);
			this.buttonT.Name = "buttonT";
			this.buttonT.Size = new System.Drawing.Size(50, 23);
			this.buttonT.TabIndex = 299;
			this.buttonT.Text = "Reset";
			this.buttonT.UseVisualStyleBackColor = true;
			this.buttonT.Click += new System.EventHandler(this.buttonT_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(55, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(26, 13);
			this.label1.TabIndex = 298;
			this.label1.Text = "Top";
			// 
			// numericUpDownT
			// 
			this.numericUpDownT.Location = new System.Drawing.Point(87, 7);
			this.numericUpDownT.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.numericUpDownT.Name = "numericUpDownT";
			this.numericUpDownT.Size = new System.Drawing.Size(45, 20);
			this.numericUpDownT.TabIndex = 297;
			this.numericUpDownT.ValueChanged += new System.EventHandler(this.numericUpDownLTWH_ValueChanged);
			// 
			// buttonW
			// 
			this.buttonW.Location = new System.Drawing.Point(535, 436);
			this.buttonW.Name = "buttonW";
			this.buttonW.Size = new System.Drawing.Size(50, 23);
			this.buttonW.TabIndex = 302;
			this.buttonW.Text = "Reset";
			this.buttonW.UseVisualStyleBackColor = true;
			this.buttonW.Click += new System.EventHandler(this.buttonW_Click);
			// 
			// labelW
			// 
			this.labelW.AutoSize = true;
			this.labelW.Location = new System.Drawing.Point(533, 401);
			this.labelW.Name = "labelW";
			this.labelW.Size = new System.Drawing.Size(32, 13);
			this.labelW.TabIndex = 301;
			this.labelW.Text = "Right";
			this.labelW.Click += new System.EventHandler(this.labelW_Click);
			// 
			// numericUpDownW
			// 
			this.numericUpDownW.Location = new System.Drawing.Point(536, 415);
			this.numericUpDownW.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.numericUpDownW.Name = "numericUpDownW";
			this.numericUpDownW.Size = new System.Drawing.Size(48, 20);
			this.numericUpDownW.TabIndex = 300;
			this.numericUpDownW.ValueChanged += new System.EventHandler(this.numericUpDownLTWH_ValueChanged);
			// 
			// buttonL
			// 
			this.buttonL.Location = new System.Drawing.Point(4, 72);
			this.buttonL.Name = "buttonL";
			this.buttonL.Size = new System.Drawing.Size(50, 23);
			this.buttonL.TabIndex = 305;
			this.buttonL.Text = "Reset";
			this.buttonL.UseVisualStyleBackColor = true;
			this.buttonL.Click += new System.EventHandler(this.buttonL_Click);
			// 
			// labelL
			// 
			this.labelL.AutoSize = true;
			this.labelL.Location = new System.Drawing.Point(9, 35);
			this.labelL.Name = "labelL";
			this.labelL.Size = new System.Drawing.Size(25, 13);
			this.labelL.TabIndex = 304;
			this.labelL.Text = "Left";
			// 
			// numericUpDownL
			// 
			this.numericUpDownL.Location = new System.Drawing.Point(5, 50);
			this.numericUpDownL.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.numericUpDownL.Name = "numericUpDownL";
			this.numericUpDownL.Size = new System.Drawing.Size(48, 20);
			this.numericUpDownL.TabIndex = 303;
			this.numericUpDownL.ValueChanged += new System.EventHandler(this.numericUpDownLTWH_ValueChanged);
			// 
			// buttonAll
			// 
			this.buttonAll.Location = new System.Drawing.Point(713, 250);
			this.buttonAll.Name = "buttonAll";
			this.buttonAll.Size = new System.Drawing.Size(21, 21);
			this.buttonAll.TabIndex = 306;
			this.buttonAll.Text = "R";
			this.buttonAll.UseVisualStyleBackColor = true;
			this.buttonAll.Click += new System.EventHandler(this.buttonAll_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(622, 501);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(63, 23);
			this.buttonOK.TabIndex = 307;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// labelAreaX
			// 
			this.labelAreaX.AutoSize = true;
			this.labelAreaX.Location = new System.Drawing.Point(58, 491);
			this.labelAreaX.Name = "labelAreaX";
			this.labelAreaX.Size = new System.Drawing.Size(72, 13);
			this.labelAreaX.TabIndex = 308;
			this.labelAreaX.Text = "Current Area: ";
			// 
			// labelArea
			// 
			this.labelArea.AutoSize = true;
			this.labelArea.Location = new System.Drawing.Point(130, 491);
			this.labelArea.Name = "labelArea";
			this.labelArea.Size = new System.Drawing.Size(49, 13);
			this.labelArea.TabIndex = 309;
			this.labelArea.Text = "0, 0, 0, 0";
			// 
			// labelSize
			// 
			this.labelSize.AutoSize = true;
			this.labelSize.Location = new System.Drawing.Point(130, 476);
			this.labelSize.Name = "labelSize";
			this.labelSize.Size = new System.Drawing.Size(54, 13);
			this.labelSize.TabIndex = 311;
			this.labelSize.Text = "000 x 000";
			// 
			// labelSizeX
			// 
			this.labelSizeX.AutoSize = true;
			this.labelSizeX.Location = new System.Drawing.Point(58, 476);
			this.labelSizeX.Name = "labelSizeX";
			this.labelSizeX.Size = new System.Drawing.Size(62, 13);
			this.labelSizeX.TabIndex = 310;
			this.labelSizeX.Text = "Image Size:";
			// 
			// labelCropSize
			// 
			this.labelCropSize.AutoSize = true;
			this.labelCropSize.Location = new System.Drawing.Point(130, 506);
			this.labelCropSize.Name = "labelCropSize";
			this.labelCropSize.Size = new System.Drawing.Size(54, 13);
			this.labelCropSize.TabIndex = 313;
			this.labelCropSize.Text = "000 x 000";
			// 
			// labelCropSizeX
			// 
			this.labelCropSizeX.AutoSize = true;
			this.labelCropSizeX.Location = new System.Drawing.Point(58, 506);
			this.labelCropSizeX.Name = "labelCropSizeX";
			this.labelCropSizeX.Size = new System.Drawing.Size(55, 13);
			this.labelCropSizeX.TabIndex = 312;
			this.labelCropSizeX.Text = "Crop Size:";
			// 
			// labelMousePos
			// 
			this.labelMousePos.AutoSize = true;
			this.labelMousePos.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.labelMousePos.Location = new System.Drawing.Point(433, 9);
			this.labelMousePos.Name = "labelMousePos";
			this.labelMousePos.Size = new System.Drawing.Size(42, 13);
			this.labelMousePos.TabIndex = 314;
			this.labelMousePos.Text = "rel: 0, 0";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(691, 501);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(63, 23);
			this.buttonCancel.TabIndex = 315;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// pictureBoxFull
			// 
			this.pictureBoxFull.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxFull.Location = new System.Drawing.Point(534, 31);
			this.pictureBoxFull.Name = "pictureBoxFull";
			this.pictureBoxFull.Size = new System.Drawing.Size(220, 213);
			this.pictureBoxFull.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxFull.TabIndex = 316;
			this.pictureBoxFull.TabStop = false;
			// 
			// buttonToggle
			// 
			this.buttonToggle.Location = new System.Drawing.Point(733, 250);
			this.buttonToggle.Name = "buttonToggle";
			this.buttonToggle.Size = new System.Drawing.Size(21, 21);
			this.buttonToggle.TabIndex = 317;
			this.buttonToggle.Text = "T";
			this.buttonToggle.UseVisualStyleBackColor = true;
			this.buttonToggle.Click += new System.EventHandler(this.buttonToggle_Click);
			// 
			// labelAreaPos
			// 
			this.labelAreaPos.AutoSize = true;
			this.labelAreaPos.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.labelAreaPos.Location = new System.Drawing.Point(531, 10);
			this.labelAreaPos.Name = "labelAreaPos";
			this.labelAreaPos.Size = new System.Drawing.Size(98, 13);
			this.labelAreaPos.TabIndex = 318;
			this.labelAreaPos.Text = "abs: 0, 0, max, max";
			// 
			// DialogAreaSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(761, 527);
			this.Controls.Add(this.labelAreaPos);
			this.Controls.Add(this.buttonToggle);
			this.Controls.Add(this.pictureBoxFull);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.labelMousePos);
			this.Controls.Add(this.labelCropSize);
			this.Controls.Add(this.labelCropSizeX);
			this.Controls.Add(this.labelSize);
			this.Controls.Add(this.labelSizeX);
			this.Controls.Add(this.labelArea);
			this.Controls.Add(this.labelAreaX);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonAll);
			this.Controls.Add(this.buttonL);
			this.Controls.Add(this.labelL);
			this.Controls.Add(this.numericUpDownL);
			this.Controls.Add(this.buttonW);
			this.Controls.Add(this.labelW);
			this.Controls.Add(this.numericUpDownW);
			this.Controls.Add(this.buttonT);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numericUpDownT);
			this.Controls.Add(this.pictureBoxPreview);
			this.Controls.Add(this.buttonH);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.numericUpDownH);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Name = "DialogAreaSelect";
			this.Text = "Area Selection - Use Mouse / Use Buttons";
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownH)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownW)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxFull)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Flips show and always starts from a fresh thumbnail, which erases any earlier outline.
		/// The outline is drawn only when show became 1 and the crop is smaller than the whole
		/// image.
		/// </summary>
		private unsafe void buttonToggle_Click(object sender, System.EventArgs e)
		{
			if(show == 0)
				show = 1;
			else
				show = 0;

			UpdateFullPreview();

			if(show != 0)
			{
				int l = (int)numericUpDownL.Value;
				int t = (int)numericUpDownT.Value;
				int w = (int)numericUpDownW.Value;
				int h = (int)numericUpDownH.Value;

				int cw = gfxb->width - w - l;
				int ch = gfxb->height - h - t;

				if(cw != gfxb->width || ch != gfxb->height)
				{

				// Source-to-thumbnail scale. With an 880-pixel-wide image and a 220-pixel
				// thumbnail bitmap, ratiox is 4, so left 40 and crop width 400 map to x 10 and
				// width 100.
				float ratiox = (float)gfxb->width / pictureBoxFull.Image.Width;
				float ratioy = (float)gfxb->height / pictureBoxFull.Image.Height;

				int x = (int)(l/ratiox);
				int y = (int)(t/ratioy);
				int width = (int)(cw/ratiox);
				int height = (int)(ch/ratioy);

                       

				float ratioPreviewx = (float)pictureBoxFull.Image.Width/pictureBoxFull.Width;
				float ratioPreviewy = (float)pictureBoxFull.Image.Height/pictureBoxFull.Height;

				Rectangle rect = new Rectangle(x, y, width, height);
                       

				// draw LT, WH crop area
              Pen pen = new Pen(Color.Red);

					Graphics g = Graphics.FromImage(pictureBoxFull.Image);
					g.DrawRectangle(pen, rect);

				// Each loop redraws the rectangle inset by 0, 1 and 2 pixels on one axis, which
				// thickens the outline to about three pixels. Both ratios are positive whenever
				// the thumbnail and box have a size.
				for(int i=0; ratioPreviewy>0 && i<3; i++)
				{
					rect = new Rectangle(x, y+i, width, height-i*2);

                   pen.Dispose(); pen = new Pen(Color.Red);
                   g.DrawRectangle(pen, rect);
				}
				for(int i=0; ratioPreviewx>0 && i<3; i++)
				{
					rect = new Rectangle(x+i, y, width-i*2, height);

                    pen.Dispose(); pen = new Pen(Color.Red);
                    g.DrawRectangle(pen, rect);
				}
				pen.Dispose();
				g.Dispose();

				// The bitmap was changed in place, so the box must be told to repaint.
				pictureBoxFull.Invalidate();
				}
			}
		}

		/// <summary>
		/// Keeps each margin at most the image size minus the opposite margin minus maxlow. With
		/// width 100 and a right margin of 20, left can reach 79, leaving a crop 1 pixel wide.
		/// </summary>
		private unsafe void numericUpDownLTWH_ValueChanged(object sender, System.EventArgs e)
		{
			int maxlow = 1; // min correction val, so you can't select w/h of 0

			
			if(chkval != 0)
			{

		Cursor.Current = Cursors.WaitCursor;
		this.UseWaitCursor = true;                  

			numericUpDownL.Maximum = gfxb->width - numericUpDownW.Value - maxlow;
			numericUpDownT.Maximum = gfxb->height - numericUpDownH.Value - maxlow;
			numericUpDownW.Maximum = gfxb->width - numericUpDownL.Value - maxlow;
			numericUpDownH.Maximum = gfxb->height - numericUpDownT.Value - maxlow;

			int cw = gfxb->width - (int)numericUpDownL.Value - (int)numericUpDownW.Value;
			int ch = gfxb->height - (int)numericUpDownT.Value - (int)numericUpDownH.Value;

			int numh = (int)numericUpDownH.Value;
			int numw = (int)numericUpDownW.Value;
			int numt = (int)numericUpDownT.Value;
			int numl = (int)numericUpDownL.Value;
			
			labelArea.Text = "" + numl + ", " + numt + ", " + (gfxb->width-numw) + ", " + (gfxb->height-numh);
			labelCropSize.Text = "" + cw + " x " + ch;

			labelAreaPos.Text = "abs: " + numl + ", " + numt + ", " + (gfxb->width-numw) + ", " + (gfxb->height-numh);

			UpdatePreview();

    		// Forcing show to 0 makes the following toggle set it to 1, so every margin change
    		// redraws the outline instead of switching it off.
    		show = 0;

			buttonToggle_Click(sender, e);
			
		    Cursor.Current = Cursors.Default;
		    this.UseWaitCursor = false;
			}
		}

		/// <summary>
		/// Each reset sets one margin to 0. The spin box's ValueChanged then redraws, but only if
		/// the value actually changed.
		/// </summary>
		private void buttonT_Click(object sender, System.EventArgs e)
		{
			numericUpDownT.Value = 0;
		}

		private void buttonL_Click(object sender, System.EventArgs e)
		{
			numericUpDownL.Value = 0;
		}

		private void buttonW_Click(object sender, System.EventArgs e)
		{
			numericUpDownW.Value = 0;
		}

		private void buttonH_Click(object sender, System.EventArgs e)
		{
			numericUpDownH.Value = 0;
		}

		/// <summary>
		/// Resets the margins one at a time, so the previews may be redrawn up to four times.
		/// </summary>
		private void buttonAll_Click(object sender, System.EventArgs e)
		{
			buttonL_Click(sender, e);
			buttonT_Click(sender, e);
			buttonW_Click(sender, e);
			buttonH_Click(sender, e);
		}


/// <summary>
/// Worked example: width 1000, left 200 and right margin 399 give numW 401. numL and numT copy the
/// spin boxes directly.
/// </summary>
private unsafe void buttonOK_Click(object sender, System.EventArgs e)
{
    int cw, ch;

			
	numL = (int)numericUpDownL.Value;
	numT = (int)numericUpDownT.Value;

	int w = (int)numericUpDownW.Value;
	int l = (int)numericUpDownL.Value;
	cw = gfxb->width-w-l;
			

	int h = (int)numericUpDownH.Value;
	int t = (int)numericUpDownT.Value;
	ch = gfxb->height-h-t;

	numW = cw;
	numH = ch;


	_exit = 0;
	finalcrop = 1;
	
	UpdatePreview();
	
	Close();
}


		/// <summary>
		/// Maps the press point into source pixels inside the current crop. With the preview 469
		/// wide and the crop 938 wide, a press at X 100 gives xratio about 0.213 and newx 200.
		/// yratio already holds the scaled row, not a fraction.
		/// </summary>
		private unsafe void pictureBoxPreview_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			float xratio;
			float yratio;


			int valw = (int)numericUpDownW.Value;
			int vall = (int)numericUpDownL.Value;
			int cw = gfxb->width - valw - vall;

			int valh = (int)numericUpDownH.Value;
			int valt = (int)numericUpDownT.Value;
			int ch = gfxb->height - valh - valt;

			xratio = (float)e.X / pictureBoxPreview.Width;
			yratio = ((float)e.Y / pictureBoxPreview.Height) * ch;
		

			newx = (int)(xratio*cw);
			newy = (int)yratio;

			start = 1;

			x0 = e.X;
			y0 = e.Y;

		}

		/// <summary>
		/// While the button is held, draws a dashed frame from the press point and shows the
		/// absolute crop edges the drag would give.
		/// </summary>
		private unsafe void pictureBoxPreview_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int mx = e.X;
			int my = e.Y;

			labelMousePos.Text = "rel: " + mx + ", " + my;

			if(start != 0)
			{
			// The pointer is held at or past the press point, so the frame only grows right and
			// down and its width and height are never negative.
			if(mx < x0)
				mx = x0;

			if(my < y0)
				my = y0;

			labelMousePos.Text = "rel: " + mx + ", " + my;


			// Draw dash'd rectangle

			Rectangle rect;
			Point pnt;

			// DrawReversibleFrame inverts pixels, so drawing the previous rectangle again erases
			// it.
			if(drag != 0)
			{
            ControlPaint.DrawReversibleFrame(new Rectangle(rX,rY,rW,rH), BackColor, FrameStyle.Dashed);
			}
			if(mx > 0)
				rW = mx - x0;
			else
				rW = 0;
			if(my > 0)
				rH = my - y0;
			else
				rH = 0;

			// Clamps the frame to the preview's right and bottom edges.
			if((rW+x0) >= pictureBoxPreview.Width)
			{
				rW = (pictureBoxPreview.Width-x0);
				mx = x0 + (pictureBoxPreview.Width-x0) - 1;
			}
			if((rH+y0) >= pictureBoxPreview.Height)
			{
				rH = (pictureBoxPreview.Height-y0);
				my = y0 + (pictureBoxPreview.Height-y0) - 1;
			}

			// DrawReversibleFrame takes screen coordinates, so the press point is converted from
			// the preview's client space.
			pnt = new Point(x0,y0);
			pnt = pictureBoxPreview.PointToScreen(pnt);
			rX = pnt.X;
			rY = pnt.Y;
			rect = new Rectangle(rX,rY,rW,rH);
            ControlPaint.DrawReversibleFrame(rect, BackColor, FrameStyle.Dashed);

			drag = 1;


			// calculation

			int valw = (int)numericUpDownW.Value;
			int vall = (int)numericUpDownL.Value;
			int cw = gfxb->width - valw - vall;

			int valh = (int)numericUpDownH.Value;
			int valt = (int)numericUpDownT.Value;
			int ch = gfxb->height - valh - valt;
	
			float xratio = (float)mx / pictureBoxPreview.Width;
			float yratio = ((float)my / pictureBoxPreview.Height) * ch;

			int primstart,secnstart;

			primstart = (int)numericUpDownL.Value;
			secnstart = (int)numericUpDownT.Value;
			primstart += newx;
			secnstart += newy;

			// wx is the right margin this drag would give. width - wx then comes to about left
			// plus the pointer's source column plus 1, the edge MouseUp will set.
			int wx = (int)(gfxb->width - (xratio * cw + primstart - newx) - 1);
			int hy = (int)(gfxb->height - (secnstart + yratio - newy) - 1);

			string s = ", ";
			labelAreaPos.Text = "abs: " + primstart + s + secnstart + s + (gfxb->width - wx) + s + (gfxb->height - hy);
			}
		}

		/// <summary>
		/// Turns the drag into new margins inside the current crop. With width 1000, no margins and
		/// a preview 500 wide, a press at X 100 (newx 200) and release at X 300 give left 200 and
		/// right margin 1000 - (200 + 600 - 200) - 1 = 399, a crop of 401 columns.
		/// </summary>
		private unsafe void pictureBoxPreview_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int mx = e.X;
			int my = e.Y;

			if(mx < x0)
				mx = x0;
			if(my < y0)
				my = y0;


			int valw = (int)numericUpDownW.Value;
			int vall = (int)numericUpDownL.Value;
			int cw = gfxb->width - valw - vall;

			int valh = (int)numericUpDownH.Value;
			int valt = (int)numericUpDownT.Value;
			int ch = gfxb->height - valh - valt;

			float xratio = (float)mx / pictureBoxPreview.Width;
			float yratio = ((float)my / pictureBoxPreview.Height) * ch;
		

			start = 0;
			drag = 0;

			// Suppresses the change handler while the values are written, so limits are not
			// narrowed from a half-updated state.
			chkval = 0;

			numericUpDownL.Value = numericUpDownL.Value + newx;
			numericUpDownT.Value = numericUpDownT.Value + newy;

			float w = (int)(gfxb->width - ((float)numericUpDownL.Value + (xratio * cw) - newx) - 1);
			float h = (int)(gfxb->height - ((float)numericUpDownT.Value + yratio - newy) - 1);

			// A negative margin becomes 1, and one at or past the image size becomes size - 1.
			if(w < 0)
				w = 1;
			else if(w >= gfxb->width)
				w = gfxb->width-1;
			if(h < 0)
				h = 1;
			else if(h >= gfxb->height)
				h = gfxb->height-1;

			numericUpDownW.Value = (int)w;
			numericUpDownH.Value = (int)h;

			chkval = 1;

			// One direct call then applies the new limits, labels and previews.
			numericUpDownLTWH_ValueChanged(sender, e);
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void labelW_Click(object sender, System.EventArgs e)
		{
		
		}





		/// <summary>
		/// Releases the designer components only when disposing is true, then always runs the base
		/// cleanup.
		/// </summary>
		protected override unsafe void Dispose( bool disposing )
		{
			try
			{
				if(disposing)
				{
					DisposeComponents();
				}
			}
			finally
			{
			base.Dispose( disposing );
		}

		}
	
	// The whole image as a Bitmap, made once for both previews.
	Bitmap fullimg;

	/// <summary>
	/// The marked part (from the four margins) stretched into pictureBoxPreview.
	/// </summary>
	unsafe void UpdatePreview()
	{
		int l = (int)numericUpDownL.Value;
		int t = (int)numericUpDownT.Value;
		int cw = gfxb->width - (int)numericUpDownW.Value - l;
		int ch = gfxb->height - (int)numericUpDownH.Value - t;
		Image old = pictureBoxPreview.Image;

		// fullimg is built on first need and reused by both previews and every later call.
		if (fullimg == null)
			fullimg = Module1.SV_GfxBufferToBitmap(gfxb, 0);
		// The new image is set before the old one is disposed, so the box never holds a disposed
		// image.
		pictureBoxPreview.Image = fullimg.Clone(new Rectangle(l, t, cw, ch), PixelFormat.Format32bppArgb);
		if (old != null)
			old.Dispose();
	}

	/// <summary>
	/// A fresh thumbnail of the whole image in pictureBoxFull. It is not indexed, so buttonToggle_Click
	/// can draw into it.
	/// </summary>
	unsafe void UpdateFullPreview()
	{
		Image old = pictureBoxFull.Image;

		if (fullimg == null)
			fullimg = Module1.SV_GfxBufferToBitmap(gfxb, 0);
		// Scaled to the client size, which excludes the Fixed3D border.
		pictureBoxFull.Image = new Bitmap(fullimg, pictureBoxFull.ClientSize);
		if (old != null)
			old.Dispose();
	}

}
}
