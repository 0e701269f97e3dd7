namespace SView5
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Compression;
    using System.Resources;
    using System.Windows.Forms;
    using Microsoft.VisualC;

    public partial class DialogShowMetaDetailsExif : Form
    {
        private ListBox listBoxTags;
        private TextBox textBoxTag;
        private Button buttonCopyAllToClip;
        private Button buttonCopyLineToClip;
        private Button buttonEdit;
        private Button buttonOK;
        private TextBox textBoxName;
        private TextBox textBoxNum;
        private TextBox textBoxContent;
        private TextBox textBoxTiffTag;
        private TextBox textBoxTypeInt;
        private Button buttonAdd;
        private Label label1;
        private Button buttonRemove;
        private TextBox textBoxIFD;
        private TextBox textBoxSize;
        private Button buttonViewMakerNote;
        private Button buttonLoadBin;
        private OpenFileDialog openFileLoad;
        private TextBox textBoxType;
        public unsafe SVOSpecialInfo* _info;
        public int do_not_edit_tag;
        public int max_index;
        public int save_mode;
        public int _cloned;
        public int _initial;
        private Container components;

        public DialogShowMetaDetailsExif()
        {
            // If InitializeComponent throws partway, the form is disposed here so controls created
            // so far do not leak.
            bool initialized = false;
            try
            {
                InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        private void ReleaseComponents()
        {
            Container container = components;
            if (container != null)
            {
                ((IDisposable)container).Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Returns 1 when content of this type number may be edited, 0 otherwise; 7 and anything
        /// outside 1 to 12 are read-only.
        /// </summary>
        private int AllowTagEdit(int type)
        {
            switch (type)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    return 1;
                // Type 7 is excluded from the editable run 1 to 12, for example AllowTagEdit(7) is
                // 0 while AllowTagEdit(8) is 1.
                case 7:
                    return 0;
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                    return 1;
                default:
                    return 0;
            }
        }

        private unsafe void InitializeComponent()
        {
            this.listBoxTags = new ListBox();
            this.textBoxTag = new TextBox();
            this.buttonCopyAllToClip = new Button();
            this.buttonCopyLineToClip = new Button();
            this.buttonEdit = new Button();
            this.buttonOK = new Button();
            this.textBoxName = new TextBox();
            this.textBoxType = new TextBox();
            this.textBoxNum = new TextBox();
            this.textBoxContent = new TextBox();
            this.textBoxTiffTag = new TextBox();
            this.textBoxTypeInt = new TextBox();
            this.buttonAdd = new Button();
            this.label1 = new Label();
            this.buttonRemove = new Button();
            this.textBoxIFD = new TextBox();
            this.textBoxSize = new TextBox();
            this.buttonViewMakerNote = new Button();
            this.buttonLoadBin = new Button();
            this.openFileLoad = new OpenFileDialog();
            this.SuspendLayout();
            // 
            // listBoxTags
            // 
            this.listBoxTags.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.listBoxTags.FormattingEnabled = true;
            this.listBoxTags.ItemHeight = 14;
            this.listBoxTags.Items.AddRange(new object[] { "1", "2", "3" });
            this.listBoxTags.Location = new Point(10, 13);
            this.listBoxTags.Name = "listBoxTags";
            this.listBoxTags.Size = new Size(710, 298);
            this.listBoxTags.TabIndex = 0;
            this.listBoxTags.SelectedValueChanged += new EventHandler(this.listBoxTags_SelectedValueChanged);
            // 
            // textBoxTag
            // 
            this.textBoxTag.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.textBoxTag.Location = new Point(10, 315);
            this.textBoxTag.Name = "textBoxTag";
            this.textBoxTag.Size = new Size(710, 20);
            this.textBoxTag.TabIndex = 1;
            // 
            // buttonCopyAllToClip
            // 
            this.buttonCopyAllToClip.Location = new Point(9, 341);
            this.buttonCopyAllToClip.Name = "buttonCopyAllToClip";
            this.buttonCopyAllToClip.Size = new Size(95, 22);
            this.buttonCopyAllToClip.TabIndex = 2;
            this.buttonCopyAllToClip.Text = "EXIF To Clip";
            this.buttonCopyAllToClip.UseVisualStyleBackColor = true;
            this.buttonCopyAllToClip.Click += new EventHandler(this.buttonCopyAllToClip_Click);
            // 
            // buttonCopyLineToClip
            // 
            this.buttonCopyLineToClip.Location = new Point(103, 341);
            this.buttonCopyLineToClip.Name = "buttonCopyLineToClip";
            this.buttonCopyLineToClip.Size = new Size(95, 22);
            this.buttonCopyLineToClip.TabIndex = 3;
            this.buttonCopyLineToClip.Text = "Line To Clip";
            this.buttonCopyLineToClip.UseVisualStyleBackColor = true;
            this.buttonCopyLineToClip.Click += new EventHandler(this.buttonCopyLineToClip_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Location = new Point(319, 341);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new Size(66, 22);
            this.buttonEdit.TabIndex = 4;
            this.buttonEdit.Text = "Update";
            this.buttonEdit.UseVisualStyleBackColor = true;
            this.buttonEdit.Click += new EventHandler(this.buttonUpdate_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.buttonOK.Location = new Point(625, 341);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(95, 22);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "Done";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // textBoxName
            // 
            this.textBoxName.Enabled = false;
            this.textBoxName.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.textBoxName.Location = new Point(94, 379);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new Size(171, 20);
            this.textBoxName.TabIndex = 7;
            this.textBoxName.Text = "ComponentsConfiguration";
            // 
            // textBoxType
            // 
            this.textBoxType.Enabled = false;
            this.textBoxType.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.textBoxType.Location = new Point(609, 379);
            this.textBoxType.Name = "textBoxType";
            this.textBoxType.Size = new Size(82, 20);
            this.textBoxType.TabIndex = 8;
            this.textBoxType.Text = "(Undefined)";
            // 
            // textBoxNum
            // 
            this.textBoxNum.Enabled = false;
            this.textBoxNum.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.textBoxNum.Location = new Point(9, 379);
            this.textBoxNum.Name = "textBoxNum";
            this.textBoxNum.Size = new Size(23, 20);
            this.textBoxNum.TabIndex = 9;
            this.textBoxNum.Text = "99";
            // 
            // textBoxContent
            // 
            this.textBoxContent.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.textBoxContent.Location = new Point(265, 379);
            this.textBoxContent.Name = "textBoxContent";
            this.textBoxContent.Size = new Size(322, 20);
            this.textBoxContent.TabIndex = 10;
            // 
            // textBoxTiffTag
            // 
            this.textBoxTiffTag.Enabled = false;
            this.textBoxTiffTag.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.textBoxTiffTag.Location = new Point(53, 379);
            this.textBoxTiffTag.Name = "textBoxTiffTag";
            this.textBoxTiffTag.Size = new Size(41, 20);
            this.textBoxTiffTag.TabIndex = 11;
            this.textBoxTiffTag.Text = "99999";
            // 
            // textBoxTypeInt
            // 
            this.textBoxTypeInt.Enabled = false;
            this.textBoxTypeInt.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.textBoxTypeInt.Location = new Point(586, 379);
            this.textBoxTypeInt.Name = "textBoxTypeInt";
            this.textBoxTypeInt.Size = new Size(23, 20);
            this.textBoxTypeInt.TabIndex = 12;
            this.textBoxTypeInt.Text = "99";
            // 
            // buttonAdd
            // 
            this.buttonAdd.Enabled = false;
            this.buttonAdd.Location = new Point(254, 341);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(66, 22);
            this.buttonAdd.TabIndex = 13;
            this.buttonAdd.Text = "Add...";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic, GraphicsUnit.Point, (byte)0);
            this.label1.ForeColor = SystemColors.ControlDarkDark;
            this.label1.Location = new Point(262, 402);
            this.label1.Name = "label1";
            this.label1.Size = new Size(354, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Enter new content here (or load via \"...\") and press \"Update\" when done!";
            // 
            // buttonRemove
            // 
            this.buttonRemove.Location = new Point(384, 341);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new Size(66, 22);
            this.buttonRemove.TabIndex = 15;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
            // 
            // textBoxIFD
            // 
            this.textBoxIFD.Enabled = false;
            this.textBoxIFD.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.textBoxIFD.Location = new Point(31, 379);
            this.textBoxIFD.Name = "textBoxIFD";
            this.textBoxIFD.Size = new Size(23, 20);
            this.textBoxIFD.TabIndex = 16;
            this.textBoxIFD.Text = "99";
            // 
            // textBoxSize
            // 
            this.textBoxSize.Enabled = false;
            this.textBoxSize.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.textBoxSize.Location = new Point(691, 379);
            this.textBoxSize.Name = "textBoxSize";
            this.textBoxSize.Size = new Size(27, 20);
            this.textBoxSize.TabIndex = 17;
            this.textBoxSize.Text = "n";
            // 
            // buttonViewMakerNote
            // 
            this.buttonViewMakerNote.ForeColor = Color.Black;
            this.buttonViewMakerNote.Location = new Point(481, 341);
            this.buttonViewMakerNote.Name = "buttonViewMakerNote";
            this.buttonViewMakerNote.Size = new Size(119, 22);
            this.buttonViewMakerNote.TabIndex = 18;
            this.buttonViewMakerNote.Text = "View MakerNote...";
            this.buttonViewMakerNote.UseVisualStyleBackColor = true;
            this.buttonViewMakerNote.Click += new EventHandler(this.buttonViewMakerNote_Click);
            // 
            // buttonLoadBin
            // 
            this.buttonLoadBin.Enabled = false;
            this.buttonLoadBin.Location = new Point(586, 378);
            this.buttonLoadBin.Name = "buttonLoadBin";
            this.buttonLoadBin.Size = new Size(25, 22);
            this.buttonLoadBin.TabIndex = 19;
            this.buttonLoadBin.Text = "...";
            this.buttonLoadBin.UseVisualStyleBackColor = true;
            this.buttonLoadBin.Click += new EventHandler(this.buttonLoadBin_Click);
            // 
            // openFileLoad
            // 
            this.openFileLoad.FileName = "openFileDialog1";
            // 
            // DialogShowMetaDetailsExif
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(731, 423);
            this.Controls.Add(this.buttonLoadBin);
            this.Controls.Add(this.buttonViewMakerNote);
            this.Controls.Add(this.textBoxSize);
            this.Controls.Add(this.textBoxIFD);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.textBoxTypeInt);
            this.Controls.Add(this.textBoxTiffTag);
            this.Controls.Add(this.textBoxContent);
            this.Controls.Add(this.textBoxNum);
            this.Controls.Add(this.textBoxType);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonCopyLineToClip);
            this.Controls.Add(this.buttonCopyAllToClip);
            this.Controls.Add(this.textBoxTag);
            this.Controls.Add(this.listBoxTags);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Name = "DialogShowMetaDetailsExif";
            this.Text = "Show EXIF Details";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private unsafe void buttonCopyAllToClip_Click(object sender, EventArgs e)
        {
            // save_mode is 1 while the loop below moves the selection, so handlers reacting to
            // selection changes can tell a bulk copy from a user pick.
            save_mode = 1;
            int previousIndex = listBoxTags.SelectedIndex;
            string text = "";
            // Only the first max_index rows are copied; max_index must not exceed the item count
            // or SelectedItem is null and ToString throws.
            for (int index = 0; index < max_index; index++)
            {
                listBoxTags.SelectedIndex = index;
                text = text + listBoxTags.SelectedItem.ToString() + "\r\n";
            }
            Clipboard.SetText(text);
            // Restores the selection; a previous value of -1 clears it again.
            listBoxTags.SelectedIndex = previousIndex;
            save_mode = 0;
        }

        private unsafe void buttonCopyLineToClip_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so nothing is copied when no line is
            // shown.
            if (!string.IsNullOrEmpty(textBoxTag.Text))
            {
                Clipboard.SetText(textBoxTag.Text);
            }
        }

        private unsafe void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private unsafe void buttonAdd_Click(object sender, EventArgs e)
        {
        }
    
        public unsafe void ShowDialogP(SVOSpecialInfo* info) {}
        private void listBoxTags_SelectedValueChanged(object sender, EventArgs e) {}
        private void buttonUpdate_Click(object sender, EventArgs e) {}
        private void buttonRemove_Click(object sender, EventArgs e) {}
        private void buttonViewMakerNote_Click(object sender, EventArgs e) {}
        private void buttonLoadBin_Click(object sender, EventArgs e) {}

}
}
