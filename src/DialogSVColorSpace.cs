/*
 * Fills a list with ICC profile fields and a zoomed preview of one image buffer, then shows itself
 * modally. ShowDialogP stores the record, buffer and CMS flag in fields before UpdateContent reads
 * them, and Dispose releases the preview bitmap that UpdateContent creates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SView5
{
    /// <summary>
    /// The colour space of an image: the fields of its ICC profile, and the image as it is shown
    /// (through the profile when colour management is active).
    /// </summary>
    public partial class DialogSVColorSpace : Form
    {
        public int _cmsactive;
        public string progdir;
        public unsafe SVOSpecialInfo* _info;
        unsafe SV_GfxBuffer* _gfxb;

        private ListView listViewProfile;
        private ColumnHeader columnField;
        private ColumnHeader columnValue;
        private PictureBox pictureBoxPreview;
        private Label labelCMS;
        private Button buttonOK;
        private Container components;

        /// <summary>
        /// Row labels are paired by index with the array from SVSUP_GetCMSProfileInfo, so its order
        /// must match and it needs at least these eight entries.
        /// </summary>
        private static readonly string[] fields = { "Description", "Version", "Device Class", "Color Space",
            "Connection Space", "Rendering Intent", "White Point", "Size" };

        public DialogSVColorSpace()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The preview bitmap is made by this dialog, so it is freed here together with the
            // form.
            if (disposing && pictureBoxPreview.Image != null)
            {
                pictureBoxPreview.Image.Dispose();
                pictureBoxPreview.Image = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listViewProfile = new ListView();
            this.columnField = new ColumnHeader();
            this.columnValue = new ColumnHeader();
            this.pictureBoxPreview = new PictureBox();
            this.labelCMS = new Label();
            this.buttonOK = new Button();
            ((ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // listViewProfile
            // 
            this.listViewProfile.Columns.AddRange(new ColumnHeader[] { this.columnField, this.columnValue });
            this.listViewProfile.FullRowSelect = true;
            this.listViewProfile.Location = new Point(12, 12);
            this.listViewProfile.Name = "listViewProfile";
            this.listViewProfile.Size = new Size(380, 190);
            this.listViewProfile.TabIndex = 300;
            this.listViewProfile.View = System.Windows.Forms.View.Details;
            // 
            // columnField
            // 
            this.columnField.Text = "Field";
            this.columnField.Width = 110;
            // 
            // columnValue
            // 
            this.columnValue.Text = "Value";
            this.columnValue.Width = 265;
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.BorderStyle = BorderStyle.Fixed3D;
            this.pictureBoxPreview.Location = new Point(402, 12);
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new Size(190, 190);
            this.pictureBoxPreview.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxPreview.TabIndex = 301;
            this.pictureBoxPreview.TabStop = false;
            // 
            // labelCMS
            // 
            this.labelCMS.AutoSize = true;
            this.labelCMS.Location = new Point(12, 214);
            this.labelCMS.Name = "labelCMS";
            this.labelCMS.Size = new Size(45, 13);
            this.labelCMS.TabIndex = 302;
            this.labelCMS.Text = "No Info.";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(527, 209);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(65, 23);
            this.buttonOK.TabIndex = 303;
            this.buttonOK.Text = "Done";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // DialogSVColorSpace
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(604, 241);
            this.Controls.Add(this.listViewProfile);
            this.Controls.Add(this.pictureBoxPreview);
            this.Controls.Add(this.labelCMS);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Name = "DialogSVColorSpace";
            this.Text = "ColorSpace Info";
            ((ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Entry point: info is the image's record, a the image shown (b, c and d are not shown;
        /// the callers pass null). With cmsactive 1 the image is shown through its profile.
        /// </summary>
        public unsafe void ShowDialogP(SVOSpecialInfo* info, SV_GfxBuffer* a, SV_GfxBuffer* b, SV_GfxBuffer* c, SV_GfxBuffer* d, int cmsactive, string progdir)
        {
            _info = info;
            _gfxb = a;
            _cmsactive = cmsactive;
            this.progdir = progdir;
            UpdateContent();
            this.ShowDialog();
        }

        /// <summary>
        /// The profile's fields into the list, "No profile." without one; the image into the
        /// preview.
        /// </summary>
        private unsafe void UpdateContent()
        {
            string[] info = null;
            listViewProfile.Items.Clear();
            // A profile handle of 0 counts as no profile, the same as a null record.
            if (_info != null && _info->icc_profile != 0)
            {
                info = Module1.SVSUP_GetCMSProfileInfo(_info->icc_profile, (uint)_info->icc_len);
                // When the library cannot read the profile, one row carries the library's text for
                // error 17 and the loop below adds nothing, since info stays null.
                if (info == null)
                    listViewProfile.Items.Add(new ListViewItem(new string[] { fields[0],
                        Module1._chartostring(Module1.SVL_GetErrorString(17)) }));
            }
            else listViewProfile.Items.Add(new ListViewItem(new string[] { fields[0], "No profile." }));
            for (int i = 0; info != null && i < fields.Length; i++)
                listViewProfile.Items.Add(new ListViewItem(new string[] { fields[i], info[i] }));
            // Only this label and the choice of conversion depend on the flag; the profile rows
            // are the same either way.
            labelCMS.Text = (_cmsactive != 0) ? "CMS active: the image is shown through its profile." : "CMS inactive: the image is shown as stored.";
            if (_gfxb != null)
            {
                // With CMS active the bitmap goes through the CMS variant of the conversion; with
                // no buffer the preview stays empty.
                pictureBoxPreview.Image = (_cmsactive != 0) ? Module1.SV_GfxBufferToBitmapCMS(_gfxb, 0) : Module1.SV_GfxBufferToBitmap(_gfxb, 0);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
