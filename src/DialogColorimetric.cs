/*
 * A modal dialog that collects a tone-curve gamma, a white point and three primaries (each as x,
 * y, Y), or one of four preset choices, and previews their effect on a copy of the caller's
 * graphics buffer. The caller passes the buffer to ShowDialogP or ShowDialogP2, which reads the
 * image metadata, fills the public fields from the spinners, draws the first preview and then
 * blocks in ShowDialog. Spinner clicks, the check box and the mode list rebuild the preview
 * through UpdatePreview, which applies the embedded profile first and then the profile from
 * CreateProfile. After the dialog closes, the caller reads _exit, _icc, _applyiccp and the float
 * fields, and can call CreateProfile to get the chosen profile.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;


namespace SView5
{
    /// <summary>
    /// Summary description for DialogColorimetric.
    /// </summary>
    public partial class DialogColorimetric : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ComboBox comboBoxMode;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.CheckBox checkBoxICCP;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numInvGam;
        private System.Windows.Forms.PictureBox pictureBoxPreview;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numWPx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numWPy;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numWPy_;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numRPy_;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown numRPy;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numRPx;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numGPy_;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numGPy;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numGPx;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown numBPy_;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown numBPy;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown numBPx;
        private System.Windows.Forms.Button buttonAddICC;

        public int _flag = 0;
        /// <summary>
        /// These are the results the caller reads once the dialog closes: _exit is 0 after Apply or
        /// Add ICC Profile and 1 otherwise, _icc is 1 only after Add ICC Profile, and _applyiccp
        /// mirrors the check box.
        /// </summary>
        public int _exit;
        public int _icc;
        public int _applyiccp;
        /// <summary>
        /// _ig and the twelve chromaticity floats are copies of the spinners, refreshed only by
        /// numericUpDown_ValueChanged; each field ending in 2 holds the Y of its point.
        /// </summary>
        public float _ig;
        public float _wpx;
        public float _wpy;
        public float _wpy2;
        public float _rpx;
        public float _rpy;
        public float _rpy2;
        public float _gpx;
        public float _gpy;
        public float _gpy2;
        public float _bpx;
        public float _bpy;
        public float _bpy2;
        public string progdir;

        /// <summary>
        /// This is the bitmap currently shown in the preview box; the dialog owns it and disposes
        /// it when a newer one replaces it.
        /// </summary>
        private System.Drawing.Image img;
        /// <summary>
        /// gfxb is the caller's buffer, which is only read and copied here; svi comes from
        /// SV_GetMetaData and may be null.
        /// </summary>
        unsafe private SV_GfxBuffer* gfxb;
        unsafe private SVOSpecialInfo* svi;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Stays 0 while ShowDialogP fills the fields, so UpdatePreview skips that pass.
        /// </summary>
        int initimg = 0;

        public DialogColorimetric()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        unsafe public void ShowDialogP2(SV_GfxBuffer* src, String pdir)
        {
            // Shows the same dialog with Apply disabled, so the only result button left is Add ICC
            // Profile.
            buttonApply.Enabled = false;
            ShowDialogP(src, pdir);
        }

        unsafe public void ShowDialogP(SV_GfxBuffer* src, String pdir)
        {
            progdir = pdir;

            // _exit starts at 1, so closing the window any way other than the two result buttons
            // reads as cancel; _applyiccp starts at 1 to match the check box, which the designer
            // leaves checked.
            _exit = 1;
            _icc = 0;
            _applyiccp = 1;
            initimg = 0;
            gfxb = src;

            svi = Module1.SV_GetMetaData();
            if (svi != null)
            {
                // The original-profile checkbox is enabled only when the metadata carries an
                // embedded profile (icc_len non-zero); otherwise it stays disabled from the
                // designer.
                if (svi->icc_len != 0) checkBoxICCP.Enabled = true;
            }

            // This copies the spinners into the fields while initimg is 0, so the preview is not
            // built here; the call below builds it once.
            numericUpDown_ValueChanged(new Object(), new System.EventArgs());
            initimg = 1;

            UpdatePreview();
            // The check box can take the focus only once the dialog is shown.
            this.Shown += delegate { checkBoxICCP.Focus(); };
            // Blocks until a button handler calls Close or the user closes the window.
            this.ShowDialog();
        }

        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.numInvGam = new System.Windows.Forms.NumericUpDown();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numWPx = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numWPy = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numWPy_ = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.numRPy_ = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numRPy = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.numRPx = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.numGPy_ = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.numGPy = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.numGPx = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.numBPy_ = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.numBPy = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.numBPx = new System.Windows.Forms.NumericUpDown();
            this.buttonAddICC = new System.Windows.Forms.Button();
            this.checkBoxICCP = new System.Windows.Forms.CheckBox();
            this.comboBoxMode = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numInvGam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWPx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWPy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWPy_)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRPy_)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRPy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRPx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGPy_)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGPy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGPx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBPy_)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBPy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBPx)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(342, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 13);
            this.label3.TabIndex = 307;
            this.label3.Text = "File Gamma";
            // 
            // numInvGam
            // 
            this.numInvGam.DecimalPlaces = 2;
            this.numInvGam.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numInvGam.Location = new System.Drawing.Point(372, 79);
            this.numInvGam.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numInvGam.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numInvGam.Name = "numInvGam";
            this.numInvGam.Size = new System.Drawing.Size(60, 20);
            this.numInvGam.TabIndex = 305;
            this.numInvGam.Value = new decimal(new int[] {
            22,
            0,
            0,
            65536});
            this.numInvGam.Click += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxPreview.Location = new System.Drawing.Point(12, 14);
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new System.Drawing.Size(319, 270);
            this.pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPreview.TabIndex = 303;
            this.pictureBoxPreview.TabStop = false;
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(344, 284);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(99, 23);
            this.buttonApply.TabIndex = 302;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(552, 284);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(60, 23);
            this.buttonCancel.TabIndex = 301;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(342, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 310;
            this.label4.Text = "1.0 /";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(342, 103);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 13);
            this.label1.TabIndex = 312;
            this.label1.Text = "Referenced White Point";
            // 
            // numWPx
            // 
            this.numWPx.DecimalPlaces = 4;
            this.numWPx.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numWPx.Location = new System.Drawing.Point(372, 119);
            this.numWPx.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numWPx.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numWPx.Name = "numWPx";
            this.numWPx.Size = new System.Drawing.Size(60, 20);
            this.numWPx.TabIndex = 311;
            this.numWPx.Value = new decimal(new int[] {
            3127,
            0,
            0,
            262144});
            this.numWPx.Click += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(358, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 13);
            this.label2.TabIndex = 313;
            this.label2.Text = "x";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(446, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(12, 13);
            this.label5.TabIndex = 315;
            this.label5.Text = "y";
            // 
            // numWPy
            // 
            this.numWPy.DecimalPlaces = 4;
            this.numWPy.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numWPy.Location = new System.Drawing.Point(460, 119);
            this.numWPy.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numWPy.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numWPy.Name = "numWPy";
            this.numWPy.Size = new System.Drawing.Size(60, 20);
            this.numWPy.TabIndex = 314;
            this.numWPy.Value = new decimal(new int[] {
            3290,
            0,
            0,
            262144});
            this.numWPy.Click += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(538, 121);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(14, 13);
            this.label6.TabIndex = 317;
            this.label6.Text = "Y";
            // 
            // numWPy_
            // 
            this.numWPy_.DecimalPlaces = 4;
            this.numWPy_.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numWPy_.Location = new System.Drawing.Point(552, 119);
            this.numWPy_.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numWPy_.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numWPy_.Name = "numWPy_";
            this.numWPy_.Size = new System.Drawing.Size(60, 20);
            this.numWPy_.TabIndex = 316;
            this.numWPy_.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numWPy_.Click += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(538, 160);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 13);
            this.label7.TabIndex = 324;
            this.label7.Text = "Y";
            // 
            // numRPy_
            // 
            this.numRPy_.DecimalPlaces = 4;
            this.numRPy_.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numRPy_.Location = new System.Drawing.Point(552, 158);
            this.numRPy_.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numRPy_.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numRPy_.Name = "numRPy_";
            this.numRPy_.Size = new System.Drawing.Size(60, 20);
            this.numRPy_.TabIndex = 323;
            this.numRPy_.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numRPy_.Click += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(446, 160);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(12, 13);
            this.label8.TabIndex = 322;
            this.label8.Text = "y";
            // 
            // numRPy
            // 
            this.numRPy.DecimalPlaces = 4;
            this.numRPy.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numRPy.Location = new System.Drawing.Point(460, 158);
            this.numRPy.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numRPy.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numRPy.Name = "numRPy";
            this.numRPy.Size = new System.Drawing.Size(60, 20);
            this.numRPy.TabIndex = 321;
            this.numRPy.Value = new decimal(new int[] {
            3300,
            0,
            0,
            262144});
            this.numRPy.Click += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(358, 160);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(12, 13);
            this.label9.TabIndex = 320;
            this.label9.Text = "x";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(342, 142);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 13);
            this.label10.TabIndex = 319;
            this.label10.Text = "Red Primary";
            // 
            // numRPx
            // 
            this.numRPx.DecimalPlaces = 4;
            this.numRPx.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numRPx.Location = new System.Drawing.Point(372, 158);
            this.numRPx.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numRPx.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numRPx.Name = "numRPx";
            this.numRPx.Size = new System.Drawing.Size(60, 20);
            this.numRPx.TabIndex = 318;
            this.numRPx.Value = new decimal(new int[] {
            6400,
            0,
            0,
            262144});
            this.numRPx.Click += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(538, 199);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(14, 13);
            this.label11.TabIndex = 331;
            this.label11.Text = "Y";
            // 
            // numGPy_
            // 
            this.numGPy_.DecimalPlaces = 4;
            this.numGPy_.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numGPy_.Location = new System.Drawing.Point(552, 197);
            this.numGPy_.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numGPy_.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numGPy_.Name = "numGPy_";
            this.numGPy_.Size = new System.Drawing.Size(60, 20);
            this.numGPy_.TabIndex = 330;
            this.numGPy_.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numGPy_.Click += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(446, 199);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(12, 13);
            this.label12.TabIndex = 329;
            this.label12.Text = "y";
            // 
            // numGPy
            // 
            this.numGPy.DecimalPlaces = 4;
            this.numGPy.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numGPy.Location = new System.Drawing.Point(460, 197);
            this.numGPy.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numGPy.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numGPy.Name = "numGPy";
            this.numGPy.Size = new System.Drawing.Size(60, 20);
            this.numGPy.TabIndex = 328;
            this.numGPy.Value = new decimal(new int[] {
            6,
            0,
            0,
            65536});
            this.numGPy.Click += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(358, 199);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(12, 13);
            this.label13.TabIndex = 327;
            this.label13.Text = "x";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(342, 181);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(73, 13);
            this.label14.TabIndex = 326;
            this.label14.Text = "Green Primary";
            // 
            // numGPx
            // 
            this.numGPx.DecimalPlaces = 4;
            this.numGPx.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numGPx.Location = new System.Drawing.Point(372, 197);
            this.numGPx.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numGPx.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numGPx.Name = "numGPx";
            this.numGPx.Size = new System.Drawing.Size(60, 20);
            this.numGPx.TabIndex = 325;
            this.numGPx.Value = new decimal(new int[] {
            3,
            0,
            0,
            65536});
            this.numGPx.Click += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(538, 238);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(14, 13);
            this.label15.TabIndex = 338;
            this.label15.Text = "Y";
            // 
            // numBPy_
            // 
            this.numBPy_.DecimalPlaces = 4;
            this.numBPy_.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numBPy_.Location = new System.Drawing.Point(552, 236);
            this.numBPy_.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numBPy_.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numBPy_.Name = "numBPy_";
            this.numBPy_.Size = new System.Drawing.Size(60, 20);
            this.numBPy_.TabIndex = 337;
            this.numBPy_.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.numBPy_.Click += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(446, 238);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(12, 13);
            this.label16.TabIndex = 336;
            this.label16.Text = "y";
            // 
            // numBPy
            // 
            this.numBPy.DecimalPlaces = 4;
            this.numBPy.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numBPy.Location = new System.Drawing.Point(460, 236);
            this.numBPy.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numBPy.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numBPy.Name = "numBPy";
            this.numBPy.Size = new System.Drawing.Size(60, 20);
            this.numBPy.TabIndex = 335;
            this.numBPy.Value = new decimal(new int[] {
            6,
            0,
            0,
            131072});
            this.numBPy.Click += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(358, 238);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(12, 13);
            this.label17.TabIndex = 334;
            this.label17.Text = "x";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(342, 220);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(65, 13);
            this.label18.TabIndex = 333;
            this.label18.Text = "Blue Primary";
            // 
            // numBPx
            // 
            this.numBPx.DecimalPlaces = 4;
            this.numBPx.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numBPx.Location = new System.Drawing.Point(372, 236);
            this.numBPx.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.numBPx.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numBPx.Name = "numBPx";
            this.numBPx.Size = new System.Drawing.Size(60, 20);
            this.numBPx.TabIndex = 332;
            this.numBPx.Value = new decimal(new int[] {
            15,
            0,
            0,
            131072});
            this.numBPx.Click += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // buttonAddICC
            // 
            this.buttonAddICC.Location = new System.Drawing.Point(449, 284);
            this.buttonAddICC.Name = "buttonAddICC";
            this.buttonAddICC.Size = new System.Drawing.Size(97, 23);
            this.buttonAddICC.TabIndex = 339;
            this.buttonAddICC.Text = "Add ICC Profile";
            this.buttonAddICC.UseVisualStyleBackColor = true;
            this.buttonAddICC.Click += new System.EventHandler(this.buttonAddICC_Click);
            // 
            // checkBoxICCP
            // 
            this.checkBoxICCP.AutoSize = true;
            this.checkBoxICCP.Checked = true;
            this.checkBoxICCP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxICCP.Enabled = false;
            this.checkBoxICCP.Location = new System.Drawing.Point(12, 290);
            this.checkBoxICCP.Name = "checkBoxICCP";
            this.checkBoxICCP.Size = new System.Drawing.Size(140, 17);
            this.checkBoxICCP.TabIndex = 340;
            this.checkBoxICCP.Text = "Apply original ICC Profile";
            this.checkBoxICCP.UseVisualStyleBackColor = true;
            this.checkBoxICCP.CheckedChanged += new System.EventHandler(this.numericUpDown_ValueChanged);
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.FormattingEnabled = true;
            this.comboBoxMode.Items.AddRange(new object[] {
            "custom gamma",
            "sRGB v2 black-scaled (g=2.2)",
            "sRGB v2 no black-scaling (g=2.2)",
            "sRGB v4 (g=2.2)",
            "ECI RGB (g=1.8)"});
            this.comboBoxMode.Location = new System.Drawing.Point(413, 11);
            this.comboBoxMode.Name = "comboBoxMode";
            this.comboBoxMode.Size = new System.Drawing.Size(199, 21);
            this.comboBoxMode.TabIndex = 341;
            this.comboBoxMode.Text = "custom gamma";
            this.comboBoxMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxMode_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(341, 14);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(34, 13);
            this.label19.TabIndex = 342;
            this.label19.Text = "Mode";
            // 
            // DialogColorimetric
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(621, 315);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.comboBoxMode);
            this.Controls.Add(this.checkBoxICCP);
            this.Controls.Add(this.buttonAddICC);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.numBPy_);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.numBPy);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.numBPx);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.numGPy_);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.numGPy);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.numGPx);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.numRPy_);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.numRPy);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.numRPx);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.numWPy_);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.numWPy);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numWPx);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numInvGam);
            this.Controls.Add(this.pictureBoxPreview);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "DialogColorimetric";
            this.Text = "Colorimetry Dialog";
            ((System.ComponentModel.ISupportInitialize)(this.numInvGam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWPx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWPy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWPy_)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRPy_)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRPy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRPx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGPy_)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGPy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGPx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBPy_)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBPy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBPx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Shared handler for spinner clicks and the check box. The designer bounds the
        /// chromaticity spinners to 0.05 to 10.0 and gamma to 0.1 to 10.0 (default 2.2), so the
        /// decimal-to-float casts stay in range.
        /// </summary>
        void numericUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            _ig = (float)numInvGam.Value;
            _wpx = (float)numWPx.Value;
            _wpy = (float)numWPy.Value;
            _wpy2 = (float)numWPy_.Value;
            _rpx = (float)numRPx.Value;
            _rpy = (float)numRPy.Value;
            _rpy2 = (float)numRPy_.Value;
            _gpx = (float)numGPx.Value;
            _gpy = (float)numGPy.Value;
            _gpy2 = (float)numGPy_.Value;
            _bpx = (float)numBPx.Value;
            _bpy = (float)numBPy.Value;
            _bpy2 = (float)numBPy_.Value;
            _applyiccp = (checkBoxICCP.Checked)? 1 : 0;

            UpdatePreview();
        }


        private void buttonApply_Click(object sender, System.EventArgs e)
        {
            // Re-reads the spinners because they update the fields only on Click, so a value typed
            // in without a click still reaches the caller.
            _exit = 0;
            numericUpDown_ValueChanged(sender, e);
            this.Close();
        }

        private void buttonAddICC_Click(object sender, System.EventArgs e)
        {
            // Works like Apply but also sets _icc to 1, which lets the caller tell the two buttons
            // apart.
            _exit = 0;
            _icc = 1;
            numericUpDown_ValueChanged(sender, e);
            this.Close();
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            _exit = 1;
            this.Close();
        }

        /// <summary>
        /// Index 0 is "custom gamma". Any preset locks the manual spinners, but their values and
        /// the fields are left unchanged; CreateProfile takes the preset's own values.
        /// </summary>
        private void comboBoxMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (comboBoxMode.SelectedIndex != 0)
            {
                numInvGam.Enabled = false;
                numWPx.Enabled = false;
                numWPy.Enabled = false;
                numWPy_.Enabled = false;
                numRPx.Enabled = false;
                numRPy.Enabled = false;
                numRPy_.Enabled = false;
                numGPx.Enabled = false;
                numGPy.Enabled = false;
                numGPy_.Enabled = false;
                numBPx.Enabled = false;
                numBPy.Enabled = false;
                numBPy_.Enabled = false;
            } else
            {
                numInvGam.Enabled = true;
                numWPx.Enabled = true;
                numWPy.Enabled = true;
                numWPy_.Enabled = true;
                numRPx.Enabled = true;
                numRPy.Enabled = true;
                numRPy_.Enabled = true;
                numGPx.Enabled = true;
                numGPy.Enabled = true;
                numGPy_.Enabled = true;
                numBPx.Enabled = true;
                numBPy.Enabled = true;
                numBPy_.Enabled = true;
            }
            checkBoxICCP.Focus();
            // UpdatePreview goes through CreateProfile, which reads SelectedIndex, so the preview
            // follows the new mode at once.
            UpdatePreview();
        }


        #region Occam's -=Nuke Dat Shit=- Razor
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The return still runs the finally block, so base.Dispose(true) runs even if
                    // DisposeComponents throws, and base.Dispose(false) is skipped.
                    DisposeComponents();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }
        /// <summary>
        /// Releases the designer container if one exists; a null container is skipped.
        /// </summary>
        void DisposeComponents()
        {
            if (components != null)
                components.Dispose();
            return;
        }
        #endregion
    
        /// <summary>
        /// The values of the fields (custom gamma) or of the chosen preset as an RGB profile (tone
        /// curve gamma, white point and primaries as xyY): a handle to its bytes and their number,
        /// 0 when the values give none.
        /// </summary>
        unsafe public uint CreateProfile(out int len)
        {
            // Indices 1 to 3 pass identical values, so they yield the same profile here, and 4
            // passes its own values with gamma 1.8. Any other index, including -1 when nothing is
            // selected, uses the fields. Each array holds 12 doubles ordered white, red, green,
            // blue, each as x, y, Y.
            int m = comboBoxMode.SelectedIndex;
            if (m >= 1 && m <= 3)
                return Module1.SVSUP_CreateCMSProfile(2.2, new double[] { 0.3127, 0.3290, 1, 0.64, 0.33, 1, 0.30, 0.60, 1, 0.15, 0.06, 1 }, out len);
            if (m == 4)
                return Module1.SVSUP_CreateCMSProfile(1.8, new double[] { 0.3457, 0.3585, 1, 0.67, 0.33, 1, 0.21, 0.71, 1, 0.14, 0.08, 1 }, out len);
            return Module1.SVSUP_CreateCMSProfile(_ig, new double[] { _wpx, _wpy, _wpy2, _rpx, _rpy, _rpy2,
                _gpx, _gpy, _gpy2, _bpx, _bpy, _bpy2 }, out len);
        }

        /// <summary>
        /// The image as Apply would make it with the current fields: the original profile first
        /// when _applyiccp, then the colorimetry to sRGB.
        /// </summary>
        unsafe void UpdatePreview()
        {
            int len;
            uint icc;
            // Returns while ShowDialogP is still setting up, or when there is no buffer.
            if (initimg == 0 || gfxb == null) return;
            // Works on a copy, so repeated previews never alter the caller's buffer; the copy is
            // freed below once it has been turned into a bitmap.
            SV_GfxBuffer* work = Module1.SV_CopyGfxBuffer(gfxb);
            // The embedded profile is applied only when the box is checked and the metadata
            // actually holds one, so a checked but disabled box has no effect when no profile is
            // present.
            if (_applyiccp != 0 && svi != null && svi->icc_profile != 0)
                Module1.SVSUP_ApplyCMSProfile(work, svi->icc_profile, (uint)svi->icc_len, 0, 0);
            icc = CreateProfile(out len);
            // A zero handle means no profile was made, and len is used only with a non-zero
            // handle, which is freed right after it is applied.
            if (icc != 0)
            {
                Module1.SVSUP_ApplyCMSProfile(work, icc, (uint)len, 0, 0);
                Module1.FreeVec(icc);
            }
            // The old bitmap is disposed only after the picture box holds the new one, so the box
            // never paints a disposed image.
            Image old = img;
            img = Module1.SV_GfxBufferToBitmap(work, 0);
            Module1.SV_FreeGfxBuffer(work);
            pictureBoxPreview.Image = img;
            if (old != null) old.Dispose();
        }

}
}
