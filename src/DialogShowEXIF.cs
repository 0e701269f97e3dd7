/*
 * Shows and edits the metadata record of the current image, which it reaches through the unmanaged
 * pointer _info. ShowDialogP stores the pointer and the pass-through state, reads the unlinked
 * flag into _cloned, fills the controls through UpdateContent and then shows the dialog modally.
 * Every edit handler follows one pattern: if _cloned is 0 it calls SV_UnLinkMetaData and reads the
 * flag again, and it writes only when the flag is nonzero. It then fetches the record again with
 * SV_GetMetaData, frees the old buffer with FreeVec, stores the new pointer or null, and calls
 * UpdateContent. UpdateContent rebuilds every control from the record with the change handlers
 * detached, so a refresh never triggers a delete. ReadGPS turns the EXIF GPS entries into
 * coordinates and the query strings that the map buttons and the GPX export use.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace SView5
{
    public partial class DialogShowEXIF : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button ShowEXIF;
        private System.Windows.Forms.Button ShowIPTC;
        private System.Windows.Forms.Button ShowXMP;
        private System.Windows.Forms.Button buttonSaveGPX;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.CheckBox checkBoxCompDetails;
        private System.Windows.Forms.Label labelCompDetails;
        private System.Windows.Forms.Label labelOrient;
        private System.Windows.Forms.CheckBox checkBoxOrient;
        private System.Windows.Forms.Button buttonSaveXMP;
        private System.Windows.Forms.CheckBox checkBoxGPS;
        private System.Windows.Forms.Button buttonLoadXMP;
        private System.Windows.Forms.OpenFileDialog loadFileDialog;
        private System.Windows.Forms.Button ShowGPS2;
        private System.Windows.Forms.Button showGPS3;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxCMS;
        private System.Windows.Forms.Button ShowCMS;
        private System.Windows.Forms.Button buttonLoadICCProfile;
        private System.Windows.Forms.Button buttonSaveICCProfile;
        private System.Windows.Forms.Button buttonSaveIPTCData;
        private System.Windows.Forms.Button buttonLoadIPTCData;
        private System.Windows.Forms.Button buttonSaveEXIFData;
        private System.Windows.Forms.Button buttonLoadEXIFData;
        private System.Windows.Forms.Button buttonSetAnno;
        private System.Windows.Forms.TextBox textBoxAnno;
        private System.Windows.Forms.TextBox textBoxAuth;
        private System.Windows.Forms.TextBox textBoxCopy;
        private System.Windows.Forms.TextBox textBoxMore2;
        private System.Windows.Forms.TextBox textBoxMore1;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.TextBox textBoxMore4;
        private System.Windows.Forms.TextBox textBoxMore3;
        private System.Windows.Forms.Button buttonSetAuth;
        private System.Windows.Forms.Button buttonSetName;
        private System.Windows.Forms.Button buttonSetCopy;
        private System.Windows.Forms.Button buttonSetMore4;
        private System.Windows.Forms.Button buttonSetMore3;
        private System.Windows.Forms.Button buttonSetMore2;
        private System.Windows.Forms.Button buttonSetMore1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox checkBoxExif;
        private System.Windows.Forms.CheckBox checkBoxIptc;
        private System.Windows.Forms.CheckBox checkBoxMeta;
        private System.Windows.Forms.CheckBox checkBoxXmp;
        private System.Windows.Forms.Button ShowGPS;
        /// <summary>
        /// Pointer to the metadata record that every handler reads and writes. It is replaced from
        /// SV_GetMetaData after each sub-dialog, load or edit, so it must not be cached elsewhere
        /// across those calls.
        /// </summary>
        private unsafe SVOSpecialInfo* _info;
        /// <summary>
        /// Map query strings built by ReadGPS. UpdateContent resets them to null, and the map
        /// buttons are enabled only when ReadGPS has filled them again.
        /// </summary>
        private string GPSText;
        private string GPSText2;
        private string GPSText3;
        /// <summary>
        /// Signed decimal degrees from the last successful ReadGPS, where south and west are
        /// negative. The GPX export reads them and does not recompute them.
        /// </summary>
        private double Latitude;
        private double Longitude;
        /// <summary>
        /// Passed unchanged to the colour-space dialog.
        /// </summary>
        private int _cmsactive;
        /// <summary>
        /// Nonzero once SV_IsUnlinkedMetaData reports the record as unlinked. Every write is gated
        /// on it, so a failed unlink leaves the record untouched.
        /// </summary>
        private int _cloned;
        /// <summary>
        /// Passed to the XMP details dialog, and written escaped as the creator attribute of
        /// exported GPX files.
        /// </summary>
        private string _atomstr;
        /// <summary>
        /// Program folder, passed only to the colour-space dialog.
        /// </summary>
        private string _progdir;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numericOrientation;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button buttonLoadGeoTIFF;
        private System.Windows.Forms.Button buttonSaveGeoTIFF;
        private System.Windows.Forms.CheckBox checkBoxGeoTIFF;
        private System.Windows.Forms.Button ShowGeoTIFF;
        /// <summary>
        /// Passed only to the XMP details dialog.
        /// </summary>
        private unsafe SVClass* _svclass;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Only builds the controls. Callers must use ShowDialogP instead of ShowDialog, because
        /// the handlers read through _info without setting it first.
        /// </summary>
        public DialogShowEXIF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the component container only when it was created and disposal was requested
        /// explicitly; then the base form releases the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. All check boxes and most Show and Save buttons start disabled, and only
        /// UpdateContent enables them. numericOrientation allows 0 to 8, which matches the index
        /// range of OrientNames. The two file dialogs get their filters replaced at the point of
        /// use.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBoxExif = new System.Windows.Forms.CheckBox();
            this.checkBoxIptc = new System.Windows.Forms.CheckBox();
            this.checkBoxMeta = new System.Windows.Forms.CheckBox();
            this.checkBoxXmp = new System.Windows.Forms.CheckBox();
            this.ShowGPS = new System.Windows.Forms.Button();
            this.ShowEXIF = new System.Windows.Forms.Button();
            this.ShowIPTC = new System.Windows.Forms.Button();
            this.ShowXMP = new System.Windows.Forms.Button();
            this.buttonSaveGPX = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.checkBoxCompDetails = new System.Windows.Forms.CheckBox();
            this.labelCompDetails = new System.Windows.Forms.Label();
            this.labelOrient = new System.Windows.Forms.Label();
            this.checkBoxOrient = new System.Windows.Forms.CheckBox();
            this.buttonSaveXMP = new System.Windows.Forms.Button();
            this.checkBoxGPS = new System.Windows.Forms.CheckBox();
            this.buttonLoadXMP = new System.Windows.Forms.Button();
            this.loadFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ShowGPS2 = new System.Windows.Forms.Button();
            this.showGPS3 = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxCMS = new System.Windows.Forms.CheckBox();
            this.ShowCMS = new System.Windows.Forms.Button();
            this.buttonLoadICCProfile = new System.Windows.Forms.Button();
            this.buttonSaveICCProfile = new System.Windows.Forms.Button();
            this.buttonSaveIPTCData = new System.Windows.Forms.Button();
            this.buttonLoadIPTCData = new System.Windows.Forms.Button();
            this.buttonSaveEXIFData = new System.Windows.Forms.Button();
            this.buttonLoadEXIFData = new System.Windows.Forms.Button();
            this.buttonSetAnno = new System.Windows.Forms.Button();
            this.textBoxAnno = new System.Windows.Forms.TextBox();
            this.textBoxAuth = new System.Windows.Forms.TextBox();
            this.textBoxCopy = new System.Windows.Forms.TextBox();
            this.textBoxMore2 = new System.Windows.Forms.TextBox();
            this.textBoxMore1 = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.textBoxMore4 = new System.Windows.Forms.TextBox();
            this.textBoxMore3 = new System.Windows.Forms.TextBox();
            this.buttonSetAuth = new System.Windows.Forms.Button();
            this.buttonSetName = new System.Windows.Forms.Button();
            this.buttonSetCopy = new System.Windows.Forms.Button();
            this.buttonSetMore4 = new System.Windows.Forms.Button();
            this.buttonSetMore3 = new System.Windows.Forms.Button();
            this.buttonSetMore2 = new System.Windows.Forms.Button();
            this.buttonSetMore1 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.numericOrientation = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.buttonLoadGeoTIFF = new System.Windows.Forms.Button();
            this.buttonSaveGeoTIFF = new System.Windows.Forms.Button();
            this.checkBoxGeoTIFF = new System.Windows.Forms.CheckBox();
            this.ShowGeoTIFF = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericOrientation)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Annotation";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Author";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Copyright";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 122);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Name";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 141);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "More 1 (*)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(22, 161);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "More 2 (*)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(22, 179);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "More 3 (*)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(22, 198);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "More 4 (*)";
            // 
            // checkBoxExif
            // 
            this.checkBoxExif.AutoSize = true;
            this.checkBoxExif.Enabled = false;
            this.checkBoxExif.Location = new System.Drawing.Point(6, 241);
            this.checkBoxExif.Name = "checkBoxExif";
            this.checkBoxExif.Size = new System.Drawing.Size(49, 17);
            this.checkBoxExif.TabIndex = 16;
            this.checkBoxExif.Text = "EXIF";
            this.checkBoxExif.UseVisualStyleBackColor = true;
            this.checkBoxExif.CheckedChanged += new System.EventHandler(this.checkBoxExif_CheckedChanged);
            // 
            // checkBoxIptc
            // 
            this.checkBoxIptc.AutoSize = true;
            this.checkBoxIptc.Enabled = false;
            this.checkBoxIptc.Location = new System.Drawing.Point(6, 262);
            this.checkBoxIptc.Name = "checkBoxIptc";
            this.checkBoxIptc.Size = new System.Drawing.Size(50, 17);
            this.checkBoxIptc.TabIndex = 17;
            this.checkBoxIptc.Text = "IPTC";
            this.checkBoxIptc.UseVisualStyleBackColor = true;
            this.checkBoxIptc.CheckedChanged += new System.EventHandler(this.checkBoxIptc_CheckedChanged);
            // 
            // checkBoxMeta
            // 
            this.checkBoxMeta.AutoSize = true;
            this.checkBoxMeta.Enabled = false;
            this.checkBoxMeta.Location = new System.Drawing.Point(6, 46);
            this.checkBoxMeta.Name = "checkBoxMeta";
            this.checkBoxMeta.Size = new System.Drawing.Size(116, 17);
            this.checkBoxMeta.TabIndex = 18;
            this.checkBoxMeta.Text = "General Meta Data";
            this.checkBoxMeta.UseVisualStyleBackColor = true;
            this.checkBoxMeta.CheckedChanged += new System.EventHandler(this.checkBoxMeta_CheckedChanged);
            // 
            // checkBoxXmp
            // 
            this.checkBoxXmp.AutoSize = true;
            this.checkBoxXmp.Enabled = false;
            this.checkBoxXmp.Location = new System.Drawing.Point(6, 282);
            this.checkBoxXmp.Name = "checkBoxXmp";
            this.checkBoxXmp.Size = new System.Drawing.Size(49, 17);
            this.checkBoxXmp.TabIndex = 19;
            this.checkBoxXmp.Text = "XMP";
            this.checkBoxXmp.UseVisualStyleBackColor = true;
            this.checkBoxXmp.CheckedChanged += new System.EventHandler(this.checkBoxXmp_CheckedChanged);
            // 
            // ShowGPS
            // 
            this.ShowGPS.Enabled = false;
            this.ShowGPS.Location = new System.Drawing.Point(126, 316);
            this.ShowGPS.Name = "ShowGPS";
            this.ShowGPS.Size = new System.Drawing.Size(150, 20);
            this.ShowGPS.TabIndex = 21;
            this.ShowGPS.Text = "Go to OpenStreetMap";
            this.ShowGPS.UseVisualStyleBackColor = true;
            this.ShowGPS.Click += new System.EventHandler(this.buttonShowGPS_Click);
            // 
            // ShowEXIF
            // 
            this.ShowEXIF.Enabled = false;
            this.ShowEXIF.Location = new System.Drawing.Point(126, 240);
            this.ShowEXIF.Name = "ShowEXIF";
            this.ShowEXIF.Size = new System.Drawing.Size(150, 20);
            this.ShowEXIF.TabIndex = 22;
            this.ShowEXIF.Text = "Show/Edit EXIF Details...";
            this.ShowEXIF.UseVisualStyleBackColor = true;
            this.ShowEXIF.Click += new System.EventHandler(this.ShowEXIF_Click);
            // 
            // ShowIPTC
            // 
            this.ShowIPTC.Enabled = false;
            this.ShowIPTC.Location = new System.Drawing.Point(126, 259);
            this.ShowIPTC.Name = "ShowIPTC";
            this.ShowIPTC.Size = new System.Drawing.Size(150, 20);
            this.ShowIPTC.TabIndex = 23;
            this.ShowIPTC.Text = "Show/Edit IPTC Details...";
            this.ShowIPTC.UseVisualStyleBackColor = true;
            this.ShowIPTC.Click += new System.EventHandler(this.ShowIPTC_Click);
            // 
            // ShowXMP
            // 
            this.ShowXMP.Enabled = false;
            this.ShowXMP.Location = new System.Drawing.Point(126, 278);
            this.ShowXMP.Name = "ShowXMP";
            this.ShowXMP.Size = new System.Drawing.Size(150, 20);
            this.ShowXMP.TabIndex = 24;
            this.ShowXMP.Text = "Show/Edit XMP Content...";
            this.ShowXMP.UseVisualStyleBackColor = true;
            this.ShowXMP.Click += new System.EventHandler(this.ShowXMP_Click);
            // 
            // buttonSaveGPX
            // 
            this.buttonSaveGPX.Enabled = false;
            this.buttonSaveGPX.Location = new System.Drawing.Point(275, 316);
            this.buttonSaveGPX.Name = "buttonSaveGPX";
            this.buttonSaveGPX.Size = new System.Drawing.Size(150, 20);
            this.buttonSaveGPX.TabIndex = 25;
            this.buttonSaveGPX.Text = "Save GPX File (GPS-XML)";
            this.buttonSaveGPX.UseVisualStyleBackColor = true;
            this.buttonSaveGPX.Click += new System.EventHandler(this.buttonSaveGPX_Click);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "GPX-Files|*.gpx";
            // 
            // checkBoxCompDetails
            // 
            this.checkBoxCompDetails.AutoSize = true;
            this.checkBoxCompDetails.Enabled = false;
            this.checkBoxCompDetails.Location = new System.Drawing.Point(6, 12);
            this.checkBoxCompDetails.Name = "checkBoxCompDetails";
            this.checkBoxCompDetails.Size = new System.Drawing.Size(120, 17);
            this.checkBoxCompDetails.TabIndex = 26;
            this.checkBoxCompDetails.Text = "Compression Info (*)";
            this.checkBoxCompDetails.UseVisualStyleBackColor = true;
            this.checkBoxCompDetails.CheckedChanged += new System.EventHandler(this.checkBoxCompDetails_CheckedChanged);
            // 
            // labelCompDetails
            // 
            this.labelCompDetails.AutoSize = true;
            this.labelCompDetails.Location = new System.Drawing.Point(125, 13);
            this.labelCompDetails.Name = "labelCompDetails";
            this.labelCompDetails.Size = new System.Drawing.Size(73, 13);
            this.labelCompDetails.TabIndex = 27;
            this.labelCompDetails.Text = "no information";
            // 
            // labelOrient
            // 
            this.labelOrient.AutoSize = true;
            this.labelOrient.Location = new System.Drawing.Point(125, 30);
            this.labelOrient.Name = "labelOrient";
            this.labelOrient.Size = new System.Drawing.Size(51, 13);
            this.labelOrient.TabIndex = 29;
            this.labelOrient.Text = "unknown";
            // 
            // checkBoxOrient
            // 
            this.checkBoxOrient.AutoSize = true;
            this.checkBoxOrient.Enabled = false;
            this.checkBoxOrient.Location = new System.Drawing.Point(6, 29);
            this.checkBoxOrient.Name = "checkBoxOrient";
            this.checkBoxOrient.Size = new System.Drawing.Size(77, 17);
            this.checkBoxOrient.TabIndex = 28;
            this.checkBoxOrient.Text = "Orientation";
            this.checkBoxOrient.UseVisualStyleBackColor = true;
            this.checkBoxOrient.CheckedChanged += new System.EventHandler(this.checkBoxOrient_CheckedChanged);
            // 
            // buttonSaveXMP
            // 
            this.buttonSaveXMP.Enabled = false;
            this.buttonSaveXMP.Location = new System.Drawing.Point(275, 278);
            this.buttonSaveXMP.Name = "buttonSaveXMP";
            this.buttonSaveXMP.Size = new System.Drawing.Size(150, 20);
            this.buttonSaveXMP.TabIndex = 30;
            this.buttonSaveXMP.Text = "Save XML File (XMP)";
            this.buttonSaveXMP.UseVisualStyleBackColor = true;
            this.buttonSaveXMP.Click += new System.EventHandler(this.buttonSaveXMP_Click);
            // 
            // checkBoxGPS
            // 
            this.checkBoxGPS.AutoSize = true;
            this.checkBoxGPS.Enabled = false;
            this.checkBoxGPS.Location = new System.Drawing.Point(6, 319);
            this.checkBoxGPS.Name = "checkBoxGPS";
            this.checkBoxGPS.Size = new System.Drawing.Size(48, 17);
            this.checkBoxGPS.TabIndex = 31;
            this.checkBoxGPS.Text = "GPS";
            this.checkBoxGPS.UseVisualStyleBackColor = true;
            // 
            // buttonLoadXMP
            // 
            this.buttonLoadXMP.Location = new System.Drawing.Point(424, 278);
            this.buttonLoadXMP.Name = "buttonLoadXMP";
            this.buttonLoadXMP.Size = new System.Drawing.Size(150, 20);
            this.buttonLoadXMP.TabIndex = 32;
            this.buttonLoadXMP.Text = "Load XML File (XMP)";
            this.buttonLoadXMP.UseVisualStyleBackColor = true;
            this.buttonLoadXMP.Click += new System.EventHandler(this.buttonLoadXMP_Click);
            // 
            // loadFileDialog
            // 
            this.loadFileDialog.Filter = "GPX-Files|*.gpx";
            // 
            // ShowGPS2
            // 
            this.ShowGPS2.Enabled = false;
            this.ShowGPS2.Location = new System.Drawing.Point(126, 335);
            this.ShowGPS2.Name = "ShowGPS2";
            this.ShowGPS2.Size = new System.Drawing.Size(150, 20);
            this.ShowGPS2.TabIndex = 33;
            this.ShowGPS2.Text = "... or Google(TM)";
            this.ShowGPS2.UseVisualStyleBackColor = true;
            this.ShowGPS2.Click += new System.EventHandler(this.buttonShowGPS2_Click);
            // 
            // showGPS3
            // 
            this.showGPS3.Enabled = false;
            this.showGPS3.Location = new System.Drawing.Point(126, 354);
            this.showGPS3.Name = "showGPS3";
            this.showGPS3.Size = new System.Drawing.Size(150, 20);
            this.showGPS3.TabIndex = 34;
            this.showGPS3.Text = "... or LiveSearch(TM)";
            this.showGPS3.UseVisualStyleBackColor = true;
            this.showGPS3.Click += new System.EventHandler(this.showGPS3_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(580, 354);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(77, 41);
            this.buttonCancel.TabIndex = 35;
            this.buttonCancel.Text = "Done";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // checkBoxCMS
            // 
            this.checkBoxCMS.AutoSize = true;
            this.checkBoxCMS.Enabled = false;
            this.checkBoxCMS.Location = new System.Drawing.Point(6, 377);
            this.checkBoxCMS.Name = "checkBoxCMS";
            this.checkBoxCMS.Size = new System.Drawing.Size(49, 17);
            this.checkBoxCMS.TabIndex = 36;
            this.checkBoxCMS.Text = "CMS";
            this.checkBoxCMS.UseVisualStyleBackColor = true;
            // 
            // ShowCMS
            // 
            this.ShowCMS.Enabled = false;
            this.ShowCMS.Location = new System.Drawing.Point(126, 374);
            this.ShowCMS.Name = "ShowCMS";
            this.ShowCMS.Size = new System.Drawing.Size(150, 20);
            this.ShowCMS.TabIndex = 37;
            this.ShowCMS.Text = "Show/Edit ICC Info...";
            this.ShowCMS.UseVisualStyleBackColor = true;
            this.ShowCMS.Click += new System.EventHandler(this.ShowCMS_Click);
            // 
            // buttonLoadICCProfile
            // 
            this.buttonLoadICCProfile.Location = new System.Drawing.Point(424, 374);
            this.buttonLoadICCProfile.Name = "buttonLoadICCProfile";
            this.buttonLoadICCProfile.Size = new System.Drawing.Size(150, 20);
            this.buttonLoadICCProfile.TabIndex = 38;
            this.buttonLoadICCProfile.Text = "Load ICC Profile";
            this.buttonLoadICCProfile.UseVisualStyleBackColor = true;
            this.buttonLoadICCProfile.Click += new System.EventHandler(this.buttonLoadICCProfile_Click);
            // 
            // buttonSaveICCProfile
            // 
            this.buttonSaveICCProfile.Enabled = false;
            this.buttonSaveICCProfile.Location = new System.Drawing.Point(275, 374);
            this.buttonSaveICCProfile.Name = "buttonSaveICCProfile";
            this.buttonSaveICCProfile.Size = new System.Drawing.Size(150, 20);
            this.buttonSaveICCProfile.TabIndex = 39;
            this.buttonSaveICCProfile.Text = "Save ICC Profile";
            this.buttonSaveICCProfile.UseVisualStyleBackColor = true;
            this.buttonSaveICCProfile.Click += new System.EventHandler(this.buttonSaveICCProfile_Click);
            // 
            // buttonSaveIPTCData
            // 
            this.buttonSaveIPTCData.Enabled = false;
            this.buttonSaveIPTCData.Location = new System.Drawing.Point(275, 259);
            this.buttonSaveIPTCData.Name = "buttonSaveIPTCData";
            this.buttonSaveIPTCData.Size = new System.Drawing.Size(150, 20);
            this.buttonSaveIPTCData.TabIndex = 41;
            this.buttonSaveIPTCData.Text = "Save IPTC Data";
            this.buttonSaveIPTCData.UseVisualStyleBackColor = true;
            this.buttonSaveIPTCData.Click += new System.EventHandler(this.buttonSaveIPTCData_Click);
            // 
            // buttonLoadIPTCData
            // 
            this.buttonLoadIPTCData.Location = new System.Drawing.Point(424, 259);
            this.buttonLoadIPTCData.Name = "buttonLoadIPTCData";
            this.buttonLoadIPTCData.Size = new System.Drawing.Size(150, 20);
            this.buttonLoadIPTCData.TabIndex = 40;
            this.buttonLoadIPTCData.Text = "Load IPTC Data";
            this.buttonLoadIPTCData.UseVisualStyleBackColor = true;
            this.buttonLoadIPTCData.Click += new System.EventHandler(this.buttonLoadIPTCData_Click);
            // 
            // buttonSaveEXIFData
            // 
            this.buttonSaveEXIFData.Enabled = false;
            this.buttonSaveEXIFData.Location = new System.Drawing.Point(275, 240);
            this.buttonSaveEXIFData.Name = "buttonSaveEXIFData";
            this.buttonSaveEXIFData.Size = new System.Drawing.Size(150, 20);
            this.buttonSaveEXIFData.TabIndex = 43;
            this.buttonSaveEXIFData.Text = "Save EXIF Data";
            this.buttonSaveEXIFData.UseVisualStyleBackColor = true;
            this.buttonSaveEXIFData.Click += new System.EventHandler(this.buttonSaveEXIFData_Click);
            // 
            // buttonLoadEXIFData
            // 
            this.buttonLoadEXIFData.Location = new System.Drawing.Point(424, 240);
            this.buttonLoadEXIFData.Name = "buttonLoadEXIFData";
            this.buttonLoadEXIFData.Size = new System.Drawing.Size(150, 20);
            this.buttonLoadEXIFData.TabIndex = 42;
            this.buttonLoadEXIFData.Text = "Load EXIF Data";
            this.buttonLoadEXIFData.UseVisualStyleBackColor = true;
            this.buttonLoadEXIFData.Click += new System.EventHandler(this.buttonLoadEXIFData_Click);
            // 
            // buttonSetAnno
            // 
            this.buttonSetAnno.Location = new System.Drawing.Point(580, 62);
            this.buttonSetAnno.Name = "buttonSetAnno";
            this.buttonSetAnno.Size = new System.Drawing.Size(77, 20);
            this.buttonSetAnno.TabIndex = 44;
            this.buttonSetAnno.Text = "Set/Modify";
            this.buttonSetAnno.UseVisualStyleBackColor = true;
            this.buttonSetAnno.Click += new System.EventHandler(this.buttonSetAnno_Click);
            // 
            // textBoxAnno
            // 
            this.textBoxAnno.Location = new System.Drawing.Point(127, 63);
            this.textBoxAnno.Name = "textBoxAnno";
            this.textBoxAnno.Size = new System.Drawing.Size(447, 20);
            this.textBoxAnno.TabIndex = 45;
            // 
            // textBoxAuth
            // 
            this.textBoxAuth.Location = new System.Drawing.Point(127, 81);
            this.textBoxAuth.Name = "textBoxAuth";
            this.textBoxAuth.Size = new System.Drawing.Size(447, 20);
            this.textBoxAuth.TabIndex = 46;
            // 
            // textBoxCopy
            // 
            this.textBoxCopy.Location = new System.Drawing.Point(127, 100);
            this.textBoxCopy.Name = "textBoxCopy";
            this.textBoxCopy.Size = new System.Drawing.Size(447, 20);
            this.textBoxCopy.TabIndex = 47;
            // 
            // textBoxMore2
            // 
            this.textBoxMore2.Location = new System.Drawing.Point(127, 156);
            this.textBoxMore2.Name = "textBoxMore2";
            this.textBoxMore2.Size = new System.Drawing.Size(447, 20);
            this.textBoxMore2.TabIndex = 50;
            // 
            // textBoxMore1
            // 
            this.textBoxMore1.Location = new System.Drawing.Point(127, 137);
            this.textBoxMore1.Name = "textBoxMore1";
            this.textBoxMore1.Size = new System.Drawing.Size(447, 20);
            this.textBoxMore1.TabIndex = 49;
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(127, 119);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(447, 20);
            this.textBoxName.TabIndex = 48;
            // 
            // textBoxMore4
            // 
            this.textBoxMore4.Location = new System.Drawing.Point(127, 194);
            this.textBoxMore4.Name = "textBoxMore4";
            this.textBoxMore4.Size = new System.Drawing.Size(447, 20);
            this.textBoxMore4.TabIndex = 52;
            // 
            // textBoxMore3
            // 
            this.textBoxMore3.Location = new System.Drawing.Point(127, 175);
            this.textBoxMore3.Name = "textBoxMore3";
            this.textBoxMore3.Size = new System.Drawing.Size(447, 20);
            this.textBoxMore3.TabIndex = 51;
            // 
            // buttonSetAuth
            // 
            this.buttonSetAuth.Location = new System.Drawing.Point(580, 81);
            this.buttonSetAuth.Name = "buttonSetAuth";
            this.buttonSetAuth.Size = new System.Drawing.Size(77, 20);
            this.buttonSetAuth.TabIndex = 53;
            this.buttonSetAuth.Text = "Set/Modify";
            this.buttonSetAuth.UseVisualStyleBackColor = true;
            this.buttonSetAuth.Click += new System.EventHandler(this.buttonSetAuth_Click);
            // 
            // buttonSetName
            // 
            this.buttonSetName.Location = new System.Drawing.Point(580, 119);
            this.buttonSetName.Name = "buttonSetName";
            this.buttonSetName.Size = new System.Drawing.Size(77, 20);
            this.buttonSetName.TabIndex = 55;
            this.buttonSetName.Text = "Set/Modify";
            this.buttonSetName.UseVisualStyleBackColor = true;
            this.buttonSetName.Click += new System.EventHandler(this.buttonSetName_Click);
            // 
            // buttonSetCopy
            // 
            this.buttonSetCopy.Location = new System.Drawing.Point(580, 100);
            this.buttonSetCopy.Name = "buttonSetCopy";
            this.buttonSetCopy.Size = new System.Drawing.Size(77, 20);
            this.buttonSetCopy.TabIndex = 54;
            this.buttonSetCopy.Text = "Set/Modify";
            this.buttonSetCopy.UseVisualStyleBackColor = true;
            this.buttonSetCopy.Click += new System.EventHandler(this.buttonSetCopy_Click);
            // 
            // buttonSetMore4
            // 
            this.buttonSetMore4.Location = new System.Drawing.Point(580, 195);
            this.buttonSetMore4.Name = "buttonSetMore4";
            this.buttonSetMore4.Size = new System.Drawing.Size(77, 20);
            this.buttonSetMore4.TabIndex = 59;
            this.buttonSetMore4.Text = "Set/Modify";
            this.buttonSetMore4.UseVisualStyleBackColor = true;
            this.buttonSetMore4.Click += new System.EventHandler(this.buttonSetMore4_Click);
            // 
            // buttonSetMore3
            // 
            this.buttonSetMore3.Location = new System.Drawing.Point(580, 176);
            this.buttonSetMore3.Name = "buttonSetMore3";
            this.buttonSetMore3.Size = new System.Drawing.Size(77, 20);
            this.buttonSetMore3.TabIndex = 58;
            this.buttonSetMore3.Text = "Set/Modify";
            this.buttonSetMore3.UseVisualStyleBackColor = true;
            this.buttonSetMore3.Click += new System.EventHandler(this.buttonSetMore3_Click);
            // 
            // buttonSetMore2
            // 
            this.buttonSetMore2.Location = new System.Drawing.Point(580, 157);
            this.buttonSetMore2.Name = "buttonSetMore2";
            this.buttonSetMore2.Size = new System.Drawing.Size(77, 20);
            this.buttonSetMore2.TabIndex = 57;
            this.buttonSetMore2.Text = "Set/Modify";
            this.buttonSetMore2.UseVisualStyleBackColor = true;
            this.buttonSetMore2.Click += new System.EventHandler(this.buttonSetMore2_Click);
            // 
            // buttonSetMore1
            // 
            this.buttonSetMore1.Location = new System.Drawing.Point(580, 138);
            this.buttonSetMore1.Name = "buttonSetMore1";
            this.buttonSetMore1.Size = new System.Drawing.Size(77, 20);
            this.buttonSetMore1.TabIndex = 56;
            this.buttonSetMore1.Text = "Set/Modify";
            this.buttonSetMore1.UseVisualStyleBackColor = true;
            this.buttonSetMore1.Click += new System.EventHandler(this.buttonSetMore1_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label9.Location = new System.Drawing.Point(125, 219);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(398, 13);
            this.label9.TabIndex = 60;
            this.label9.Text = "(*) usually auto-generated from other metadata and not written back to files on" +
                " save";
            // 
            // numericOrientation
            // 
            this.numericOrientation.Location = new System.Drawing.Point(580, 28);
            this.numericOrientation.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericOrientation.Name = "numericOrientation";
            this.numericOrientation.Size = new System.Drawing.Size(77, 20);
            this.numericOrientation.TabIndex = 61;
            this.numericOrientation.ValueChanged += new System.EventHandler(this.numericOrientation_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label10.Location = new System.Drawing.Point(125, 399);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(384, 13);
            this.label10.TabIndex = 62;
            this.label10.Text = "ICC profile can only be replaced or fully stripped together with all other metad" +
                "ata.";
            // 
            // buttonLoadGeoTIFF
            // 
            this.buttonLoadGeoTIFF.Location = new System.Drawing.Point(424, 297);
            this.buttonLoadGeoTIFF.Name = "buttonLoadGeoTIFF";
            this.buttonLoadGeoTIFF.Size = new System.Drawing.Size(150, 20);
            this.buttonLoadGeoTIFF.TabIndex = 65;
            this.buttonLoadGeoTIFF.Text = "Load GeoTIFF File";
            this.buttonLoadGeoTIFF.UseVisualStyleBackColor = true;
            this.buttonLoadGeoTIFF.Click += new System.EventHandler(this.buttonLoadGeoTIFF_Click);
            // 
            // buttonSaveGeoTIFF
            // 
            this.buttonSaveGeoTIFF.Enabled = false;
            this.buttonSaveGeoTIFF.Location = new System.Drawing.Point(275, 297);
            this.buttonSaveGeoTIFF.Name = "buttonSaveGeoTIFF";
            this.buttonSaveGeoTIFF.Size = new System.Drawing.Size(150, 20);
            this.buttonSaveGeoTIFF.TabIndex = 64;
            this.buttonSaveGeoTIFF.Text = "Save GeoTIFF File";
            this.buttonSaveGeoTIFF.UseVisualStyleBackColor = true;
            this.buttonSaveGeoTIFF.Click += new System.EventHandler(this.buttonSaveGeoTIFF_Click);
            // 
            // checkBoxGeoTIFF
            // 
            this.checkBoxGeoTIFF.AutoSize = true;
            this.checkBoxGeoTIFF.Enabled = false;
            this.checkBoxGeoTIFF.Location = new System.Drawing.Point(6, 301);
            this.checkBoxGeoTIFF.Name = "checkBoxGeoTIFF";
            this.checkBoxGeoTIFF.Size = new System.Drawing.Size(68, 17);
            this.checkBoxGeoTIFF.TabIndex = 63;
            this.checkBoxGeoTIFF.Text = "GeoTIFF";
            this.checkBoxGeoTIFF.UseVisualStyleBackColor = true;
            this.checkBoxGeoTIFF.CheckedChanged += new System.EventHandler(this.checkBoxGeoTIFF_CheckedChanged);
            // 
            // ShowGeoTIFF
            // 
            this.ShowGeoTIFF.Enabled = false;
            this.ShowGeoTIFF.Location = new System.Drawing.Point(126, 297);
            this.ShowGeoTIFF.Name = "ShowGeoTIFF";
            this.ShowGeoTIFF.Size = new System.Drawing.Size(150, 20);
            this.ShowGeoTIFF.TabIndex = 66;
            this.ShowGeoTIFF.Text = "Show/Edit GeoTIFF...";
            this.ShowGeoTIFF.UseVisualStyleBackColor = true;
            this.ShowGeoTIFF.Click += new System.EventHandler(this.ShowGeoTIFF_Click);
            // 
            // DialogShowEXIF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 417);
            this.Controls.Add(this.ShowGeoTIFF);
            this.Controls.Add(this.buttonLoadGeoTIFF);
            this.Controls.Add(this.buttonSaveGeoTIFF);
            this.Controls.Add(this.checkBoxGeoTIFF);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.numericOrientation);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.buttonSetMore4);
            this.Controls.Add(this.buttonSetMore3);
            this.Controls.Add(this.buttonSetMore2);
            this.Controls.Add(this.buttonSetMore1);
            this.Controls.Add(this.buttonSetName);
            this.Controls.Add(this.buttonSetCopy);
            this.Controls.Add(this.buttonSetAuth);
            this.Controls.Add(this.textBoxMore4);
            this.Controls.Add(this.textBoxMore3);
            this.Controls.Add(this.textBoxMore2);
            this.Controls.Add(this.textBoxMore1);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.textBoxCopy);
            this.Controls.Add(this.textBoxAuth);
            this.Controls.Add(this.textBoxAnno);
            this.Controls.Add(this.buttonSetAnno);
            this.Controls.Add(this.buttonSaveEXIFData);
            this.Controls.Add(this.buttonLoadEXIFData);
            this.Controls.Add(this.buttonSaveIPTCData);
            this.Controls.Add(this.buttonLoadIPTCData);
            this.Controls.Add(this.buttonSaveICCProfile);
            this.Controls.Add(this.buttonLoadICCProfile);
            this.Controls.Add(this.ShowCMS);
            this.Controls.Add(this.checkBoxCMS);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.showGPS3);
            this.Controls.Add(this.ShowGPS2);
            this.Controls.Add(this.buttonLoadXMP);
            this.Controls.Add(this.checkBoxGPS);
            this.Controls.Add(this.buttonSaveXMP);
            this.Controls.Add(this.labelOrient);
            this.Controls.Add(this.checkBoxOrient);
            this.Controls.Add(this.labelCompDetails);
            this.Controls.Add(this.checkBoxCompDetails);
            this.Controls.Add(this.buttonSaveGPX);
            this.Controls.Add(this.ShowXMP);
            this.Controls.Add(this.ShowIPTC);
            this.Controls.Add(this.ShowEXIF);
            this.Controls.Add(this.ShowGPS);
            this.Controls.Add(this.checkBoxXmp);
            this.Controls.Add(this.checkBoxMeta);
            this.Controls.Add(this.checkBoxIptc);
            this.Controls.Add(this.checkBoxExif);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MinimumSize = new System.Drawing.Size(449, 237);
            this.Name = "DialogShowEXIF";
            this.Text = "Set/Modify";
            ((System.ComponentModel.ISupportInitialize)(this.numericOrientation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		/// <summary>
		/// Enabled only after ReadGPS succeeded, so GPSText is set. For example,
		/// "mlat=-33.500000&amp;mlon=151.250000&amp;zoom=15" is appended to the base address.
		/// </summary>
		private void buttonShowGPS_Click(object sender, System.EventArgs e)
		{
            Main.OpenDocumentOrAddress("http://www.openstreetmap.org/index.html?" + GPSText);
		}

        /// <summary>
        /// Same as the first map button, but uses the plain "q=lat,lon" form from GPSText2.
        /// </summary>
        private void buttonShowGPS2_Click(object sender, System.EventArgs e)
        {
            Main.OpenDocumentOrAddress("http://maps.google.com/maps?" + GPSText2);
        }

        /// <summary>
        /// Uses GPSText3, which carries the coordinates both as the centre point and as a pin.
        /// </summary>
        private void showGPS3_Click(object sender, System.EventArgs e)
        {
            Main.OpenDocumentOrAddress("http://maps.live.de/LiveSearch.LocalLive?" + GPSText3);
        }

        /// <summary>
        /// After the modal EXIF details dialog closes, the record is fetched again because that
        /// dialog may have changed it. A null record is treated as out of memory.
        /// </summary>
        private unsafe void ShowEXIF_Click(object sender, System.EventArgs e)
		{
            DialogShowMetaDetailsExif dnm = new DialogShowMetaDetailsExif();
            dnm.ShowDialogP(_info);
            dnm.Dispose();

            _info = Module1.SV_GetMetaData();
            if (_info == (SVOSpecialInfo*)0)
            {
                MessageBox.Show("Out of memory. Exiting...", "SView5 Error");
                // Close does not leave this method. UpdateContent still runs, but it returns right
                // after disabling the buttons when _info is null.
                Close();
            }
            UpdateContent();
        }


        /// <summary>
        /// The details dialog may unlink the metadata, so _info is fetched again afterwards, as in
        /// the EXIF handler.
        /// </summary>
        private unsafe void ShowIPTC_Click(object sender, System.EventArgs e)
		{
            DialogShowMetaDetailsIptc dnm = new DialogShowMetaDetailsIptc();
            dnm.ShowDialogP(_info);
            dnm.Dispose();
            _info = Module1.SV_GetMetaData();
            // The flag is re-read so that later edits in this dialog skip unlinking if the
            // sub-dialog already unlinked the record.
            _cloned = (int)Module1.SV_IsUnlinkedMetaData();
            UpdateContent();
        }

        private unsafe void ShowXMP_Click(object sender, System.EventArgs e)
        {
            DialogShowMetaDetailsXmp dnm = new DialogShowMetaDetailsXmp();
            // The XMP details dialog also gets the registry pointer and the program's name string.
            // The record and the flag are refreshed afterwards, as for IPTC.
            dnm.ShowDialogP(_info,_svclass, _atomstr);
            dnm.Dispose();
            _info = Module1.SV_GetMetaData();
            _cloned = (int)Module1.SV_IsUnlinkedMetaData();
            UpdateContent();
        }

        private unsafe void ShowGeoTIFF_Click(object sender, EventArgs e)
        {
            // Read-only view: the GeoTIFF lines are shown as text, and nothing is refreshed
            // afterwards.
            DialogInstanceInfo dnm = new DialogInstanceInfo();
            dnm.ShowDialogP("SView5 GeoTIFF Info", Module1.SV_GeoTIFFLines(_info));
            dnm.Dispose();
        }

        /// <summary>
        /// Deletes the EXIF block when the user unchecks the box while data is present; checking
        /// the box again restores nothing. Resetting Checked to true raises this event again, but
        /// that call does nothing because Checked is then true.
        /// </summary>
        private unsafe void checkBoxExif_CheckedChanged(object sender, System.EventArgs e)
		{
			if(_info->Exif != (byte*)0 && checkBoxExif.Checked == false)
			{
				if(MessageBox.Show("Really delete?", "SView5 Request",MessageBoxButtons.YesNo,MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
				{
					checkBoxExif.Checked = true;
					return;
				}

				// Unlinks at most once per dialog. After the first success, _cloned stays nonzero
				// and later edits go straight to the write.
				if(_cloned == 0)
				{
					Module1.SV_UnLinkMetaData();
					_cloned = (int)Module1.SV_IsUnlinkedMetaData();
				}
				// If the unlink failed, the box is re-checked so that the display still matches
				// the untouched record.
				if(_cloned != 0)
				{
					// The record is fetched again after unlinking, so the free and the stores
					// below act on the record SV_GetMetaData now returns, not on the pointer held
					// before.
					_info = Module1.SV_GetMetaData();
					if(_info != (SVOSpecialInfo*)0)
					{
						if(_info->Exif != (byte*)0)
						{
							Module1.FreeVec(_info->Exif);
							// The pointer and the length are cleared together. After the refresh,
							// ReadGPS finds no EXIF and disables the GPS buttons and the GPX
							// export.
							_info->Exif = (byte*)0;
							_info->ExifLen = 0;
							UpdateContent();
						}
					}
				}else checkBoxExif.Checked = true;
			}
		}

		private unsafe void checkBoxIptc_CheckedChanged(object sender, System.EventArgs e)
		{
			if(_info->Iptc != (byte*)0 && checkBoxIptc.Checked == false)
			{
				if(MessageBox.Show("Really delete?", "SView5 Request",MessageBoxButtons.YesNo,MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
				{
					checkBoxIptc.Checked = true;
					return;
				}

				if(_cloned == 0)
				{
					Module1.SV_UnLinkMetaData();
					_cloned = (int)Module1.SV_IsUnlinkedMetaData();
				}
				if(_cloned != 0)
				{
					_info = Module1.SV_GetMetaData();
					if(_info != (SVOSpecialInfo*)0)
					{
						if(_info->Iptc != (byte*)0)
						{
							Module1.FreeVec(_info->Iptc);
							_info->Iptc = (byte*)0;
							_info->IptcLen = 0;
							UpdateContent();
						}
					}
				}else checkBoxIptc.Checked = true;
			}
		}

		/// <summary>
		/// XMP counts as present when either the Xmp or the EmbeddedXmp buffer is set. Unchecking
		/// removes both, so the box can only go off when no XMP is left at all.
		/// </summary>
		private unsafe void checkBoxXmp_CheckedChanged(object sender, System.EventArgs e)
		{
			if(_info->Xmp != (byte*)0 || _info->EmbeddedXmp != (byte*)0)
			{
				if(checkBoxXmp.Checked == false)
				{
					if(MessageBox.Show("Really delete?", "SView5 Request",MessageBoxButtons.YesNo,MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
					{
						checkBoxXmp.Checked = true;
						return;
					}

					if(_cloned == 0)
					{
						Module1.SV_UnLinkMetaData();
						_cloned = (int)Module1.SV_IsUnlinkedMetaData();
					}
					if(_cloned != 0)
					{
						_info = Module1.SV_GetMetaData();
						if(_info != (SVOSpecialInfo*)0)
						{
							if(_info->Xmp != (byte*)0 || _info->EmbeddedXmp != (byte*)0)
							{
                                // Each buffer is freed only if set, but both pointers and both
                                // lengths are cleared afterwards, so neither one is left dangling.
                                if (_info->Xmp != (byte*)0)
                                {
                                    Module1.FreeVec(_info->Xmp);
                                }
                                if (_info->EmbeddedXmp != (byte*)0)
                                {
                                    Module1.FreeVec(_info->EmbeddedXmp);
                                }
								_info->Xmp = (byte*)0;
								_info->XmpLen = 0;
								_info->EmbeddedXmp = (byte*)0;
								_info->EmbeddedXmpLen = 0;
								UpdateContent();
							}
						}
					}else checkBoxXmp.Checked = true;
				}
			}
		}

        /// <summary>
        /// Same delete flow as for EXIF, applied to the GeoTIFF block and its length.
        /// </summary>
        private unsafe void checkBoxGeoTIFF_CheckedChanged(object sender, EventArgs e)
        {
            if (_info->GeoTIFF != (byte*)0 && checkBoxGeoTIFF.Checked == false)
            {
                if (MessageBox.Show("Really delete?", "SView5 Request", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                {
                    checkBoxGeoTIFF.Checked = true;
                    return;
                }

                if (_cloned == 0)
                {
                    Module1.SV_UnLinkMetaData();
                    _cloned = (int)Module1.SV_IsUnlinkedMetaData();
                }
                if (_cloned != 0)
                {
                    _info = Module1.SV_GetMetaData();
                    if (_info != (SVOSpecialInfo*)0)
                    {
                        if (_info->GeoTIFF != (byte*)0)
                        {
                            Module1.FreeVec(_info->GeoTIFF);
                            _info->GeoTIFF = (byte*)0;
                            _info->GeoTIFFLen = 0;
                            UpdateContent();
                        }
                    }
                }
                else checkBoxGeoTIFF.Checked = true;
            }
        }

		/// <summary>
		/// The compression details have a pointer but no length field. Clearing the pointer is
		/// enough, and the label then reverts to "no information".
		/// </summary>
		private unsafe void checkBoxCompDetails_CheckedChanged(object sender, System.EventArgs e)
		{
			if(_info->CompDetails != (byte*)0 && checkBoxCompDetails.Checked == false)
			{
				if(MessageBox.Show("Really delete?", "SView5 Request",MessageBoxButtons.YesNo,MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
				{
					checkBoxCompDetails.Checked = true;
					return;
				}

				if(_cloned == 0)
				{
					Module1.SV_UnLinkMetaData();
					_cloned = (int)Module1.SV_IsUnlinkedMetaData();
				}
				if(_cloned != 0)
				{
					_info = Module1.SV_GetMetaData();
					if(_info != (SVOSpecialInfo*)0)
					{
						if(_info->CompDetails != (byte*)0)
						{
							Module1.FreeVec(_info->CompDetails);
							_info->CompDetails = (byte*)0;
							UpdateContent();
						}
					}
				}else checkBoxCompDetails.Checked = true;
			}
		}

		/// <summary>
		/// There is no presence test here because UpdateContent enables this box only when at least
		/// one of the eight text fields is set. Unchecking clears all eight fields at once.
		/// </summary>
		private unsafe void checkBoxMeta_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBoxMeta.Checked == false)
			{
				if(MessageBox.Show("Really delete?", "SView5 Request",MessageBoxButtons.YesNo,MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
				{
					checkBoxMeta.Checked = true;
					return;
				}

				if(_cloned == 0)
				{
					Module1.SV_UnLinkMetaData();
					_cloned = (int)Module1.SV_IsUnlinkedMetaData();
				}
				if(_cloned != 0)
				{
					_info = Module1.SV_GetMetaData();
					if(_info != (SVOSpecialInfo*)0)
					{
						// Each text field is freed only if set. All eight are then set to null, so
						// fields that were already empty end up the same way.
						if(_info->Anno != (byte*)0)Module1.FreeVec(_info->Anno);
						if(_info->Auth != (byte*)0)Module1.FreeVec(_info->Auth);
						if(_info->Copy != (byte*)0)Module1.FreeVec(_info->Copy);
						if(_info->Name != (byte*)0)Module1.FreeVec(_info->Name);
						if(_info->More1 != (byte*)0)Module1.FreeVec(_info->More1);
						if(_info->More2 != (byte*)0)Module1.FreeVec(_info->More2);
						if(_info->More3 != (byte*)0)Module1.FreeVec(_info->More3);
						if(_info->More4 != (byte*)0)Module1.FreeVec(_info->More4);

						_info->Anno = (byte*)0;
						_info->Auth = (byte*)0;
						_info->Copy = (byte*)0;
						_info->Name = (byte*)0;
						_info->More1 = (byte*)0;
						_info->More2 = (byte*)0;
						_info->More3 = (byte*)0;
						_info->More4 = (byte*)0;
						UpdateContent();
					}
				}else checkBoxMeta.Checked = true;
			}
		}

		private unsafe void checkBoxOrient_CheckedChanged(object sender, System.EventArgs e)
		{
			// An orientation of 0 is treated as "not set", so deleting it just writes 0, into the
			// image's own copy of the record as the other handlers do.
			if(_info->Orient != 0 && checkBoxOrient.Checked == false)
			{
				if(MessageBox.Show("Really delete?", "SView5 Request",MessageBoxButtons.YesNo,MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
				{
					checkBoxOrient.Checked = true;
					return;
				}
				if(_cloned == 0)
				{
					Module1.SV_UnLinkMetaData();
					_cloned = (int)Module1.SV_IsUnlinkedMetaData();
				}
				if(_cloned != 0)
				{
					_info = Module1.SV_GetMetaData();
					_info->Orient = 0;
					UpdateContent();
				}else checkBoxOrient.Checked = true;
			}
		}

        /// <summary>
        /// Closes the dialog without any commit step, because every edit has already been written
        /// into the record.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private unsafe void ShowCMS_Click(object sender, EventArgs e)
        {
            // Passes the record, the current graphics buffer, three null buffer slots, the
            // colour-management flag and the program folder. The record is not refreshed
            // afterwards.
            DialogSVColorSpace dnm = new DialogSVColorSpace();
            dnm.ShowDialogP(_info, 
                Module1.SV_GetGfxBuffer(), 
                (SV_GfxBuffer*)0,
                (SV_GfxBuffer*)0,
                (SV_GfxBuffer*)0,
                _cmsactive, _progdir);
            dnm.Dispose();
        }

        /// <summary>
        /// Like the other load and save buttons below that have no data to act on here, this only
        /// shows where the operation lives in the main window.
        /// </summary>
        private void buttonLoadICCProfile_Click(object sender, EventArgs e)
        {
            MessageBox.Show(
                "In order to do this, please close this dialog and go to\n" +
                "\n" +
                "\tFile -> Import -> Meta Data -> ICCP CMS Data\n" +
                "\n" +
                "menu and import a new ICC profile from there.", "SView5 Info");
        }

        private void buttonSaveICCProfile_Click(object sender, EventArgs e)
        {
            MessageBox.Show(
                "In order to do this, please close this dialog and go to\n" +
                "\n" +
                "\tFile -> Export -> Meta Data -> ICCP CMS Data\n" +
                "\n" +
                "menu and export the ICC profile from there.", "SView5 Info");
        }

        private void buttonLoadGeoTIFF_Click(object sender, EventArgs e)
        {
            MessageBox.Show(
                "In order to do this, please close this dialog and select in main window\n" +
                "\n" +
                "\tMetadata: Save\n" +
                "\n" +
                "with file type 'RawMeta' and subtype 'GeoTIFF', then save a file.", "SView5 Info");
          
        }

        private void buttonSaveEXIFData_Click(object sender, EventArgs e)
        {
            MessageBox.Show(
                "In order to do this, please close this dialog and select in main window\n" +
                "\n" +
                "\tMetadata: Save\n" +
                "\n" +
                "with file type 'RawMeta' and subtype 'EXIF', then save a file.", "SView5 Info");
        }

        private void buttonLoadEXIFData_Click(object sender, EventArgs e)
        {
            MessageBox.Show(
                "In order to do this, please close this dialog and go to\n" +
                "\n" +
                "\tFile -> Import -> Meta Data -> Raw Meta -> EXIF\n" +
                "\n" +
                "menu and import new EXIF data from there.", "SView5 Info");
        }

        private void buttonSaveIPTCData_Click(object sender, EventArgs e)
        {
            MessageBox.Show(
                "In order to do this, please close this dialog and select in main window\n" +
                "\n" +
                "\tMetadata: Save\n" +
                "\n" +
                "with file type 'RawMeta' and subtype 'IPTC', then save a file.", "SView5 Info");
        }

        private void buttonLoadIPTCData_Click(object sender, EventArgs e)
        {
            MessageBox.Show(
                "In order to do this, please close this dialog and go to\n" +
                "\n" +
                "\tFile -> Import -> Meta Data -> Raw Meta -> IPTC\n" +
                "\n" +
                "menu and import new IPTC data from there.", "SView5 Info");
        }

        /// <summary>
        /// Replaces the annotation with the text box contents. If the allocation fails, the old
        /// value stays, and the refresh rewrites the text box from the record, which discards what
        /// was typed. If the conversion returns null, nothing changes and no refresh runs.
        /// </summary>
        private unsafe void buttonSetAnno_Click(object sender, EventArgs e)
        {
            if (_cloned == 0)
            {
                Module1.SV_UnLinkMetaData();
                _cloned = (int)Module1.SV_IsUnlinkedMetaData();
            }
            if (_cloned != 0)
            {
                // Native copy of the text. It is freed at the end in every path where it is
                // non-null.
                sbyte* tmp = Module1._stringtochar(textBoxAnno.Text);
                _info = Module1.SV_GetMetaData();
                if (_info != (SVOSpecialInfo*)0)
                {
                    if (tmp != (sbyte*)0)
                    {
                        sbyte* t;
                        // Measures the native string. For "Hi", t - tmp is 2, so 3 bytes are
                        // allocated, which leaves room for the terminator.
                        for (t = tmp; *t != 0; t++) ;
                        byte* newname = (byte*)Module1.AllocVec((uint)(t-tmp+1), 0);
                        if (newname != (byte*)0)
                        {
                            // The old value is freed only after the new buffer exists, so a failed
                            // allocation leaves the field intact.
                            if (_info->Anno != (byte*)0)
                            {
                                Module1.FreeVec(_info->Anno);
                            }
                            // Copies byte by byte up to and including the terminating zero,
                            // because the assignment inside the condition stores the zero before
                            // the loop stops.
                            for (sbyte* s = tmp; (*(newname + (s - tmp)) = (byte)*s) != 0; s++) ;
                            byte* end;
                            for (end = newname; *end != 0; end++) ;
                            // An empty text box stores null instead of an empty string. This
                            // clears the field, and if it was the last text field set,
                            // checkBoxMeta is unchecked on refresh.
                            if (end - newname == 0)
                            {
                                Module1.FreeVec(newname);
                                newname = (byte*)0;
                            }
                            _info->Anno = newname;
                        }

                        UpdateContent();
                    }
                }
                if (tmp != (sbyte*)0)
                {
                    Module1._freechar(tmp);
                }
            }
        }

        /// <summary>
        /// Same steps as the annotation setter, applied to the Auth field and its text box.
        /// </summary>
        private unsafe void buttonSetAuth_Click(object sender, EventArgs e)
        {
            if (_cloned == 0)
            {
                Module1.SV_UnLinkMetaData();
                _cloned = (int)Module1.SV_IsUnlinkedMetaData();
            }
            if (_cloned != 0)
            {
                sbyte* tmp = Module1._stringtochar(textBoxAuth.Text);
                _info = Module1.SV_GetMetaData();
                if (_info != (SVOSpecialInfo*)0)
                {
                    if (tmp != (sbyte*)0)
                    {
                        sbyte* t;
                        for (t = tmp; *t != 0; t++) ;
                        byte* newname = (byte*)Module1.AllocVec((uint)(t - tmp + 1), 0);
                        if (newname != (byte*)0)
                        {
                            if (_info->Auth != (byte*)0)
                            {
                                Module1.FreeVec(_info->Auth);
                            }
                            for (sbyte* s = tmp; (*(newname + (s - tmp)) = (byte)*s) != 0; s++) ;
                            byte* end;
                            for (end = newname; *end != 0; end++) ;
                            if (end - newname == 0)
                            {
                                Module1.FreeVec(newname);
                                newname = (byte*)0;
                            }
                            _info->Auth = newname;
                        }

                        UpdateContent();
                    }
                }
                if (tmp != (sbyte*)0)
                {
                    Module1._freechar(tmp);
                }
            }
        }

        /// <summary>
        /// Same steps as the annotation setter, applied to the Copy field.
        /// </summary>
        private unsafe void buttonSetCopy_Click(object sender, EventArgs e)
        {
            if (_cloned == 0)
            {
                Module1.SV_UnLinkMetaData();
                _cloned = (int)Module1.SV_IsUnlinkedMetaData();
            }
            if (_cloned != 0)
            {
                sbyte* tmp = Module1._stringtochar(textBoxCopy.Text);
                _info = Module1.SV_GetMetaData();
                if (_info != (SVOSpecialInfo*)0)
                {
                    if (tmp != (sbyte*)0)
                    {
                        sbyte* t;
                        for (t = tmp; *t != 0; t++) ;
                        byte* newname = (byte*)Module1.AllocVec((uint)(t - tmp + 1), 0);
                        if (newname != (byte*)0)
                        {
                            if (_info->Copy != (byte*)0)
                            {
                                Module1.FreeVec(_info->Copy);
                            }
                            for (sbyte* s = tmp; (*(newname + (s - tmp)) = (byte)*s) != 0; s++) ;
                            byte* end;
                            for (end = newname; *end != 0; end++) ;
                            if (end - newname == 0)
                            {
                                Module1.FreeVec(newname);
                                newname = (byte*)0;
                            }
                            _info->Copy = newname;
                        }

                        UpdateContent();
                    }
                }
                if (tmp != (sbyte*)0)
                {
                    Module1._freechar(tmp);
                }
            }
        }

        /// <summary>
        /// Same steps as the annotation setter, applied to the Name field. That field is also used
        /// as the waypoint name in GPX export.
        /// </summary>
        private unsafe void buttonSetName_Click(object sender, EventArgs e)
        {
            if (_cloned == 0)
            {
                Module1.SV_UnLinkMetaData();
                _cloned = (int)Module1.SV_IsUnlinkedMetaData();
            }
            if (_cloned != 0)
            {
                sbyte* tmp = Module1._stringtochar(textBoxName.Text);
                _info = Module1.SV_GetMetaData();
                if (_info != (SVOSpecialInfo*)0)
                {
                    if (tmp != (sbyte*)0)
                    {
                        sbyte* t;
                        for (t = tmp; *t != 0; t++) ;
                        byte* newname = (byte*)Module1.AllocVec((uint)(t - tmp + 1), 0);
                        if (newname != (byte*)0)
                        {
                            if (_info->Name != (byte*)0)
                            {
                                Module1.FreeVec(_info->Name);
                            }
                            for (sbyte* s = tmp; (*(newname + (s - tmp)) = (byte)*s) != 0; s++) ;
                            byte* end;
                            for (end = newname; *end != 0; end++) ;
                            if (end - newname == 0)
                            {
                                Module1.FreeVec(newname);
                                newname = (byte*)0;
                            }
                            _info->Name = newname;
                        }

                        UpdateContent();
                    }
                }
                if (tmp != (sbyte*)0)
                {
                    Module1._freechar(tmp);
                }
            }
        }

        /// <summary>
        /// Same steps as the annotation setter, applied to More1.
        /// </summary>
        private unsafe void buttonSetMore1_Click(object sender, EventArgs e)
        {
            if (_cloned == 0)
            {
                Module1.SV_UnLinkMetaData();
                _cloned = (int)Module1.SV_IsUnlinkedMetaData();
            }
            if (_cloned != 0)
            {
                sbyte* tmp = Module1._stringtochar(textBoxMore1.Text);
                _info = Module1.SV_GetMetaData();
                if (_info != (SVOSpecialInfo*)0)
                {
                    if (tmp != (sbyte*)0)
                    {
                        sbyte* t;
                        for (t = tmp; *t != 0; t++) ;
                        byte* newname = (byte*)Module1.AllocVec((uint)(t - tmp + 1), 0);
                        if (newname != (byte*)0)
                        {
                            if (_info->More1 != (byte*)0)
                            {
                                Module1.FreeVec(_info->More1);
                            }
                            for (sbyte* s = tmp; (*(newname + (s - tmp)) = (byte)*s) != 0; s++) ;
                            byte* end;
                            for (end = newname; *end != 0; end++) ;
                            if (end - newname == 0)
                            {
                                Module1.FreeVec(newname);
                                newname = (byte*)0;
                            }
                            _info->More1 = newname;
                        }

                        UpdateContent();
                    }
                }
                if (tmp != (sbyte*)0)
                {
                    Module1._freechar(tmp);
                }
            }
        }

        /// <summary>
        /// Same steps as the annotation setter, applied to More2.
        /// </summary>
        private unsafe void buttonSetMore2_Click(object sender, EventArgs e)
        {
            if (_cloned == 0)
            {
                Module1.SV_UnLinkMetaData();
                _cloned = (int)Module1.SV_IsUnlinkedMetaData();
            }
            if (_cloned != 0)
            {
                sbyte* tmp = Module1._stringtochar(textBoxMore2.Text);
                _info = Module1.SV_GetMetaData();
                if (_info != (SVOSpecialInfo*)0)
                {
                    if (tmp != (sbyte*)0)
                    {
                        sbyte* t;
                        for (t = tmp; *t != 0; t++) ;
                        byte* newname = (byte*)Module1.AllocVec((uint)(t - tmp + 1), 0);
                        if (newname != (byte*)0)
                        {
                            if (_info->More2 != (byte*)0)
                            {
                                Module1.FreeVec(_info->More2);
                            }
                            for (sbyte* s = tmp; (*(newname + (s - tmp)) = (byte)*s) != 0; s++) ;
                            byte* end;
                            for (end = newname; *end != 0; end++) ;
                            if (end - newname == 0)
                            {
                                Module1.FreeVec(newname);
                                newname = (byte*)0;
                            }
                            _info->More2 = newname;
                        }

                        UpdateContent();
                    }
                }
                if (tmp != (sbyte*)0)
                {
                    Module1._freechar(tmp);
                }
            }
        }

        /// <summary>
        /// Same steps as the annotation setter, applied to More3.
        /// </summary>
        private unsafe void buttonSetMore3_Click(object sender, EventArgs e)
        {
            if (_cloned == 0)
            {
                Module1.SV_UnLinkMetaData();
                _cloned = (int)Module1.SV_IsUnlinkedMetaData();
            }
            if (_cloned != 0)
            {
                sbyte* tmp = Module1._stringtochar(textBoxMore3.Text);
                _info = Module1.SV_GetMetaData();
                if (_info != (SVOSpecialInfo*)0)
                {
                    if (tmp != (sbyte*)0)
                    {
                        sbyte* t;
                        for (t = tmp; *t != 0; t++) ;
                        byte* newname = (byte*)Module1.AllocVec((uint)(t - tmp + 1), 0);
                        if (newname != (byte*)0)
                        {
                            if (_info->More3 != (byte*)0)
                            {
                                Module1.FreeVec(_info->More3);
                            }
                            for (sbyte* s = tmp; (*(newname + (s - tmp)) = (byte)*s) != 0; s++) ;
                            byte* end;
                            for (end = newname; *end != 0; end++) ;
                            if (end - newname == 0)
                            {
                                Module1.FreeVec(newname);
                                newname = (byte*)0;
                            }
                            _info->More3 = newname;
                        }

                        UpdateContent();
                    }
                }
                if (tmp != (sbyte*)0)
                {
                    Module1._freechar(tmp);
                }
            }
        }

        /// <summary>
        /// Same steps as the annotation setter, applied to More4.
        /// </summary>
        private unsafe void buttonSetMore4_Click(object sender, EventArgs e)
        {
            if (_cloned == 0)
            {
                Module1.SV_UnLinkMetaData();
                _cloned = (int)Module1.SV_IsUnlinkedMetaData();
            }
            if (_cloned != 0)
            {
                sbyte* tmp = Module1._stringtochar(textBoxMore4.Text);
                _info = Module1.SV_GetMetaData();
                if (_info != (SVOSpecialInfo*)0)
                {
                    if (tmp != (sbyte*)0)
                    {
                        sbyte* t;
                        for (t = tmp; *t != 0; t++) ;
                        byte* newname = (byte*)Module1.AllocVec((uint)(t - tmp + 1), 0);
                        if (newname != (byte*)0)
                        {
                            if (_info->More4 != (byte*)0)
                            {
                                Module1.FreeVec(_info->More4);
                            }
                            for (sbyte* s = tmp; (*(newname + (s - tmp)) = (byte)*s) != 0; s++) ;
                            byte* end;
                            for (end = newname; *end != 0; end++) ;
                            if (end - newname == 0)
                            {
                                Module1.FreeVec(newname);
                                newname = (byte*)0;
                            }
                            _info->More4 = newname;
                        }

                        UpdateContent();
                    }
                }
                if (tmp != (sbyte*)0)
                {
                    Module1._freechar(tmp);
                }
            }
        }

        /// <summary>
        /// Runs on every spin step and writes the value straight into the record. UpdateContent
        /// detaches this handler while it sets the spinner, so opening or refreshing the dialog
        /// never unlinks the record. A value of 6 shows "rotated 90° CW", and 0 unchecks the
        /// orientation box.
        /// </summary>
        private unsafe void numericOrientation_ValueChanged(object sender, EventArgs e)
        {
            if (_cloned == 0)
            {
                Module1.SV_UnLinkMetaData();
                _cloned = (int)Module1.SV_IsUnlinkedMetaData();
            }
            if (_cloned != 0)
            {
                _info = Module1.SV_GetMetaData();
                if (_info != (SVOSpecialInfo*)0)
                {
                    _info->Orient = (int)numericOrientation.Value;
                    UpdateContent();
                }
            }
        }
        
    
        /// <summary>
        /// Sets the state the handlers use (the record, the registry, the program's name for new
        /// XMP packets, whether colour management is on, the program folder) and shows the dialog.
        /// </summary>
        public unsafe void ShowDialogP(SVOSpecialInfo* info, SVClass* svclass, string atomstr, int cmsactive, string progdir)
        {
            _info = info;
            _svclass = svclass;
            _atomstr = atomstr;
            _cmsactive = cmsactive;
            _progdir = progdir;
            // Taken from the current state, so a record that is already unlinked is not unlinked
            // again on the first edit.
            _cloned = (int)Module1.SV_IsUnlinkedMetaData();
            UpdateContent();
            // Blocks until the dialog closes. Any edits are already in the record by then.
            ShowDialog();
        }

        /// <summary>Sets a check box from code without running its handler.</summary>
        private void SetCheck(CheckBox box, bool value, EventHandler handler)
        {
            // Removing and re-adding a null handler does nothing, which lets the display-only
            // boxes share this helper.
            box.CheckedChanged -= handler;
            box.Checked = value;
            // A box without data is also disabled, so the user can never check an empty item, and
            // only unchecking a present item reaches a delete handler.
            box.Enabled = value;
            box.CheckedChanged += handler;
        }

        /// <summary>
        /// Indexed by the orientation value 0 to 8. UpdateContent maps values outside that range to
        /// index 0.
        /// </summary>
        private static readonly string[] OrientNames = { "unknown", "normal", "mirrored horizontally", "rotated 180\u00b0",
            "mirrored vertically", "mirrored, rotated 270\u00b0 CW", "rotated 90\u00b0 CW", "mirrored, rotated 90\u00b0 CW", "rotated 270\u00b0 CW" };

        /// <summary>
        /// Check boxes, labels and text boxes from the record; Show/Save buttons where data is
        /// present; the GPS position from EXIF. A null record leaves everything disabled.
        /// </summary>
        private unsafe void UpdateContent()
        {
            Button[] buttons = { ShowEXIF, ShowIPTC, ShowXMP, ShowGeoTIFF, ShowCMS, buttonSaveEXIFData, buttonSaveIPTCData,
                buttonSaveXMP, buttonSaveGeoTIFF, buttonSaveICCProfile, buttonSaveGPX, ShowGPS, ShowGPS2, showGPS3 };
            // Everything is disabled first, so a null record or a missing block leaves its buttons
            // off.
            foreach (Button b in buttons) b.Enabled = false;
            // Cleared so that a position from an earlier record cannot reach the map buttons if
            // ReadGPS now fails.
            GPSText = GPSText2 = GPSText3 = null;
            // On a null record, the text boxes and check boxes keep whatever they showed before.
            if (_info == (SVOSpecialInfo*)0) return;
            textBoxAnno.Text = Module1._chartostring(_info->Anno);
            textBoxAuth.Text = Module1._chartostring(_info->Auth);
            textBoxCopy.Text = Module1._chartostring(_info->Copy);
            textBoxName.Text = Module1._chartostring(_info->Name);
            textBoxMore1.Text = Module1._chartostring(_info->More1);
            textBoxMore2.Text = Module1._chartostring(_info->More2);
            textBoxMore3.Text = Module1._chartostring(_info->More3);
            textBoxMore4.Text = Module1._chartostring(_info->More4);
            SetCheck(checkBoxMeta, _info->Anno != null || _info->Auth != null || _info->Copy != null || _info->Name != null ||
                _info->More1 != null || _info->More2 != null || _info->More3 != null || _info->More4 != null, checkBoxMeta_CheckedChanged);
            SetCheck(checkBoxExif, _info->Exif != null, checkBoxExif_CheckedChanged);
            SetCheck(checkBoxIptc, _info->Iptc != null, checkBoxIptc_CheckedChanged);
            SetCheck(checkBoxXmp, _info->Xmp != null || _info->EmbeddedXmp != null, checkBoxXmp_CheckedChanged);
            SetCheck(checkBoxGeoTIFF, _info->GeoTIFF != null, checkBoxGeoTIFF_CheckedChanged);
            SetCheck(checkBoxCompDetails, _info->CompDetails != null, checkBoxCompDetails_CheckedChanged);
            SetCheck(checkBoxOrient, _info->Orient != 0, checkBoxOrient_CheckedChanged);
            // No handler is attached, so the ICC entry here is display-only.
            SetCheck(checkBoxCMS, _info->icc_profile != 0, null);
            labelCompDetails.Text = _info->CompDetails != null ? Module1._chartostring(_info->CompDetails) : "no information";
            // The value is clamped before indexing. For example, an Orient of 9 or -1 shows
            // "unknown" and sets the spinner to 0, which keeps both within their ranges.
            labelOrient.Text = OrientNames[_info->Orient >= 0 && _info->Orient <= 8 ? _info->Orient : 0];
            // The handler is detached while Value is set. Otherwise the refresh would write the
            // value back and unlink the record.
            numericOrientation.ValueChanged -= numericOrientation_ValueChanged;
            numericOrientation.Value = _info->Orient >= 0 && _info->Orient <= 8 ? _info->Orient : 0;
            numericOrientation.ValueChanged += numericOrientation_ValueChanged;
            ShowEXIF.Enabled = buttonSaveEXIFData.Enabled = _info->Exif != null;
            ShowIPTC.Enabled = buttonSaveIPTCData.Enabled = _info->Iptc != null;
            // Follows the XMP check box that was set just above, so it covers both the Xmp and the
            // EmbeddedXmp buffers.
            ShowXMP.Enabled = buttonSaveXMP.Enabled = checkBoxXmp.Checked;
            ShowGeoTIFF.Enabled = buttonSaveGeoTIFF.Enabled = _info->GeoTIFF != null;
            ShowCMS.Enabled = buttonSaveICCProfile.Enabled = _info->icc_profile != 0;
            // ReadGPS must run after the buttons are cleared, because it refills the query strings
            // that those buttons use.
            bool gps = ReadGPS();
            SetCheck(checkBoxGPS, gps, null);
            // SetCheck enables a box that holds a value, so the two display-only boxes are
            // disabled again here.
            checkBoxGPS.Enabled = false;
            checkBoxCMS.Enabled = false;
            buttonSaveGPX.Enabled = ShowGPS.Enabled = ShowGPS2.Enabled = showGPS3.Enabled = gps;
        }

        /// <summary>Latitude and Longitude from the EXIF GPS entries and the three map queries.</summary>
        private unsafe bool ReadGPS()
        {
            // Without EXIF data there is no position, and the query strings stay null.
            if (_info->Exif == null) return false;
            _ExifData* ed = Module1.ExifLoad(_info->Exif, _info->ExifLen);
            // The byte order from the parsed data is passed to every number read, so multi-byte
            // values decode correctly.
            int order = Module1.exif_data_get_byte_order(ed);
            _ExifContent* gps = Module1.ExifIfd(ed, 3);
            _ExifEntry* latref = Module1.exif_content_get_entry(gps, 1), lat = Module1.exif_content_get_entry(gps, 2);
            _ExifEntry* lonref = Module1.exif_content_get_entry(gps, 3), lon = Module1.exif_content_get_entry(gps, 4);
            // Both coordinate entries must exist and hold three components each. The reference
            // entries are optional, and a missing one leaves the value positive.
            bool ok = lat != null && lon != null && lat->components == 3 && lon->components == 3;
            if (ok)
            {
                // Degrees, minutes and seconds are combined as d + m/60 + s/3600.
                Latitude = Module1.ExifNumber(lat, 0, order) + Module1.ExifNumber(lat, 1, order) / 60 + Module1.ExifNumber(lat, 2, order) / 3600;
                Longitude = Module1.ExifNumber(lon, 0, order) + Module1.ExifNumber(lon, 1, order) / 60 + Module1.ExifNumber(lon, 2, order) / 3600;
                // Only the first byte of each reference is checked: 'S' negates the latitude and
                // 'W' negates the longitude.
                if (latref != null && latref->data != null && latref->data[0] == (byte)'S') Latitude = -Latitude;
                if (lonref != null && lonref->data != null && lonref->data[0] == (byte)'W') Longitude = -Longitude;
                // Invariant culture keeps the decimal point as a dot on every system locale. For
                // example, -33.5 becomes "-33.500000", and the query string becomes
                // "q=-33.500000,151.250000".
                string la = Latitude.ToString("0.000000", System.Globalization.CultureInfo.InvariantCulture);
                string lo = Longitude.ToString("0.000000", System.Globalization.CultureInfo.InvariantCulture);
                GPSText = "mlat=" + la + "&mlon=" + lo + "&zoom=15";
                GPSText2 = "q=" + la + "," + lo;
                GPSText3 = "v=2&cp=" + la + "~" + lo + "&lvl=15&sp=Point." + la + "_" + lo;
            }
            // The parsed data is released after all values have been copied into managed fields
            // and strings. When ok is false, Latitude and Longitude keep their old values, but the
            // buttons that use them stay disabled.
            Module1.exif_data_unref(ed);
            return ok;
        }

        /// <summary>Asks for a file name with the filter and writes data there; errors in a message.</summary>
        private void SaveToFile(string filter, byte[] data)
        {
            // The filter is set on every call, so a caller always gets its own file type even
            // though the dialog is shared.
            saveFileDialog.Filter = filter;
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            // WriteAllBytes replaces any existing file. Errors are shown in a message box and not
            // passed to the caller.
            try { File.WriteAllBytes(saveFileDialog.FileName, data); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "SView5 Error"); }
        }

        private unsafe void buttonSaveGPX_Click(object sender, EventArgs e)
        {
            // The waypoint is named after the record's Name field, or else after the file name of
            // the current graphics buffer without its folder.
            string name = _info->Name != null ? Module1._chartostring(_info->Name) : Path.GetFileName(Module1._chartostring(Module1.SV_GetGfxBuffer()->filename));
            // Writes a GPX document with a single waypoint from the coordinates of the last
            // ReadGPS. The format uses invariant culture with six decimals, and the name and the
            // creator string are XML-escaped.
            SaveToFile("GPX-Files|*.gpx", System.Text.Encoding.UTF8.GetBytes(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<gpx version=\"1.1\" creator=\"{3}\" xmlns=\"http://www.topografix.com/GPX/1/1\">\n" +
                " <wpt lat=\"{0:0.000000}\" lon=\"{1:0.000000}\"><name>{2}</name></wpt>\n</gpx>\n",
                Latitude, Longitude, System.Security.SecurityElement.Escape(name), System.Security.SecurityElement.Escape(_atomstr))));
        }

        private unsafe void buttonSaveXMP_Click(object sender, EventArgs e)
        {
            int len;
            // The raw XMP is fetched with selector 2, the same selector the load handler uses. A
            // null result saves nothing, and a non-null one is copied into a managed array of len
            // bytes before writing.
            byte* xmp = Module1.SV_GetRawMeta(_info, 2, out len);
            if (xmp != null) SaveToFile("XMP-Files|*.xmp", Module1.ToArray(xmp, len));
        }

        private unsafe void buttonLoadXMP_Click(object sender, EventArgs e)
        {
            // The filter is replaced here, because the designer gave this dialog the GPX filter.
            loadFileDialog.Filter = "XMP-Files|*.xmp|All Files|*.*";
            if (loadFileDialog.ShowDialog() != DialogResult.OK) return;
            sbyte* name = Module1._stringtochar(loadFileDialog.FileName);
            // A nonzero result is an error code, which SVL_GetErrorString turns into a message.
            // The native file name is freed right after the call in every case.
            uint f = Module1.SV_LoadRawMeta(name, 2);
            Module1._freechar(name);
            if (f != 0) MessageBox.Show(Module1._chartostring(Module1.SVL_GetErrorString(f)), "SView5 Error");
            // The flag and the record are re-read and the dialog refreshed even after a failure,
            // since the load may still have replaced or unlinked the record.
            _cloned = (int)Module1.SV_IsUnlinkedMetaData();
            _info = Module1.SV_GetMetaData();
            UpdateContent();
        }

        private unsafe void buttonSaveGeoTIFF_Click(object sender, EventArgs e)
        {
            int len;
            // Same steps as the XMP export, with selector 3 and a TIFF filter.
            byte* geo = Module1.SV_GetRawMeta(_info, 3, out len);
            if (geo != null) SaveToFile("GeoTIFF-Files|*.tif", Module1.ToArray(geo, len));
        }

}
}
