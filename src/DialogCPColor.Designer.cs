using System;

namespace SView5
{
    partial class DialogCPColor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelColorRGB = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelColorIndex = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelPixel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelTransparency = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxPreview.Location = new System.Drawing.Point(12, 12);
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new System.Drawing.Size(245, 245);
            this.pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPreview.TabIndex = 298;
            this.pictureBoxPreview.TabStop = false;
            this.pictureBoxPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPreview_MouseDown);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(127, 339);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(65, 23);
            this.buttonOK.TabIndex = 297;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(191, 339);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(65, 23);
            this.buttonCancel.TabIndex = 296;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelColorRGB
            // 
            this.labelColorRGB.AutoSize = true;
            this.labelColorRGB.Location = new System.Drawing.Point(70, 297);
            this.labelColorRGB.Name = "labelColorRGB";
            this.labelColorRGB.Size = new System.Drawing.Size(115, 13);
            this.labelColorRGB.TabIndex = 310;
            this.labelColorRGB.Text = "0, 0, 0 (#00, #00, #00)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 297);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 13);
            this.label5.TabIndex = 309;
            this.label5.Text = "RGB:";
            // 
            // labelColorIndex
            // 
            this.labelColorIndex.AutoSize = true;
            this.labelColorIndex.Location = new System.Drawing.Point(70, 282);
            this.labelColorIndex.Name = "labelColorIndex";
            this.labelColorIndex.Size = new System.Drawing.Size(52, 13);
            this.labelColorIndex.TabIndex = 308;
            this.labelColorIndex.Text = "0 (0..255)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 281);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 13);
            this.label3.TabIndex = 307;
            this.label3.Text = "Color Index:";
            // 
            // labelPixel
            // 
            this.labelPixel.AutoSize = true;
            this.labelPixel.Location = new System.Drawing.Point(70, 266);
            this.labelPixel.Name = "labelPixel";
            this.labelPixel.Size = new System.Drawing.Size(82, 13);
            this.labelPixel.TabIndex = 312;
            this.labelPixel.Text = "0, 0 (www, hhh)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 266);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 311;
            this.label2.Text = "Pixel:";
            // 
            // labelTransparency
            // 
            this.labelTransparency.AutoSize = true;
            this.labelTransparency.Location = new System.Drawing.Point(70, 313);
            this.labelTransparency.Name = "labelTransparency";
            this.labelTransparency.Size = new System.Drawing.Size(64, 13);
            this.labelTransparency.TabIndex = 314;
            this.labelTransparency.Text = "255 (0..255)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 312);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 313;
            this.label4.Text = "Opacity:";
            // 
            // DialogCPColor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(269, 371);
            this.Controls.Add(this.labelTransparency);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labelPixel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelColorRGB);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelColorIndex);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBoxPreview);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "DialogCPColor";
            this.Text = "Pick a Color";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label labelPixel;
        private System.Windows.Forms.Label label2;
        public int _exit;
        public int _x0;
        public int _y0;
        public int _R;
        public int _G;
        public int _B;
        public int _A;
        public int _I;
        public int _RW;
        public int _GW;
        public int _BW;
        public string progdir;
        public string envdir;
        int initimg;
        private System.Windows.Forms.Label labelTransparency;
        private System.Windows.Forms.Label label4;
        unsafe SV_GfxBuffer* _gfxb;
        private System.Windows.Forms.PictureBox pictureBoxPreview;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelColorRGB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelColorIndex;
        private System.Windows.Forms.Label label3;
    }
}
