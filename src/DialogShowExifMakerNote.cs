/*
 * Lists the maker-note entries of an EXIF record in a list box and lets the user copy one line or
 * every line to the clipboard. ShowDialogP stores the native pointers it is given and fills the
 * list through UpdateContent, with _initial at 1 during the fill. It opens the dialog only if at
 * least one row was added; otherwise it shows a message box. Selecting a row copies its text into
 * textBoxTag, which the line-copy button reads. The caller keeps ownership of the pointers and
 * frees them after ShowDialogP returns.
 */
namespace SView5
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Microsoft.VisualC;

    public partial class DialogShowExifMakerNote : Form
    {
        private Button buttonRemove;
        private Button buttonAdd;
        private Button buttonOK;
        private Button buttonEdit;
        private Button buttonCopyLineToClip;
        private Button buttonCopyAllToClip;
        private TextBox textBoxTag;
        private ListBox listBoxTags;
        private Container components;
        /// <summary>
        /// Native pointers passed to ShowDialogP; the dialog only reads through them and never
        /// frees them.
        /// </summary>
        public unsafe SVOSpecialInfo* _info;
        public unsafe _ExifData* _ed;
        public unsafe _ExifMnoteData* _md;
        /// <summary>
        /// Count of rows added by UpdateContent; it decides whether the dialog opens and bounds the
        /// copy-all loop.
        /// </summary>
        public int max_index;
        /// <summary>
        /// Set to 1 only while the copy-all handler steps the selection through every row.
        /// </summary>
        public int save_mode;
        public int _initial;

        public unsafe DialogShowExifMakerNote()
        {
            // If InitializeComponent throws, the partly built form is disposed before the
            // exception leaves the constructor.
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
            if (components != null)
            {
                components.Dispose();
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

        public unsafe void ShowDialogP(SVOSpecialInfo* info, _ExifData* exifData, _ExifMnoteData* md)
        {
            _info = info;
            _ed = exifData;
            _md = md;
            _initial = 1;
            UpdateContent(info, exifData, md);
            _initial = 0;
            // max_index is 0 when md is null or libexif counts no entries.
            if (max_index == 0)
            {
                MessageBox.Show("Sorry, no known MakerNotes found. Exiting...", "SView5 Error");
            }
            else
            {
                ShowDialog();
            }
        }

        private unsafe void InitializeComponent()
        {
            this.buttonRemove = new Button();
            this.buttonAdd = new Button();
            this.buttonOK = new Button();
            this.buttonEdit = new Button();
            this.buttonCopyLineToClip = new Button();
            this.buttonCopyAllToClip = new Button();
            this.textBoxTag = new TextBox();
            this.listBoxTags = new ListBox();
            this.SuspendLayout();
            // 
            // buttonRemove
            // 
            this.buttonRemove.Enabled = false;
            this.buttonRemove.Location = new Point(382, 335);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new Size(66, 22);
            this.buttonRemove.TabIndex = 33;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Enabled = false;
            this.buttonAdd.Location = new Point(252, 335);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(66, 22);
            this.buttonAdd.TabIndex = 31;
            this.buttonAdd.Text = "Add...";
            this.buttonAdd.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.buttonOK.Location = new Point(623, 335);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(95, 22);
            this.buttonOK.TabIndex = 24;
            this.buttonOK.Text = "Done";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.Enabled = false;
            this.buttonEdit.Location = new Point(317, 335);
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.Size = new Size(66, 22);
            this.buttonEdit.TabIndex = 23;
            this.buttonEdit.Text = "Update";
            this.buttonEdit.UseVisualStyleBackColor = true;
            // 
            // buttonCopyLineToClip
            // 
            this.buttonCopyLineToClip.Location = new Point(101, 335);
            this.buttonCopyLineToClip.Name = "buttonCopyLineToClip";
            this.buttonCopyLineToClip.Size = new Size(95, 22);
            this.buttonCopyLineToClip.TabIndex = 22;
            this.buttonCopyLineToClip.Text = "Line To Clip";
            this.buttonCopyLineToClip.UseVisualStyleBackColor = true;
            this.buttonCopyLineToClip.Click += new EventHandler(this.buttonCopyLineToClip_Click);
            // 
            // buttonCopyAllToClip
            // 
            this.buttonCopyAllToClip.Location = new Point(7, 335);
            this.buttonCopyAllToClip.Name = "buttonCopyAllToClip";
            this.buttonCopyAllToClip.Size = new Size(95, 22);
            this.buttonCopyAllToClip.TabIndex = 21;
            this.buttonCopyAllToClip.Text = "Note To Clip";
            this.buttonCopyAllToClip.UseVisualStyleBackColor = true;
            this.buttonCopyAllToClip.Click += new EventHandler(this.buttonCopyAllToClip_Click);
            // 
            // textBoxTag
            // 
            this.textBoxTag.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.textBoxTag.Location = new Point(8, 309);
            this.textBoxTag.Name = "textBoxTag";
            this.textBoxTag.Size = new Size(710, 20);
            this.textBoxTag.TabIndex = 20;
            // 
            // listBoxTags
            // 
            this.listBoxTags.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.listBoxTags.FormattingEnabled = true;
            this.listBoxTags.ItemHeight = 14;
            this.listBoxTags.Items.AddRange(new object[] { "1", "2", "3" });
            this.listBoxTags.Location = new Point(8, 7);
            this.listBoxTags.Name = "listBoxTags";
            this.listBoxTags.Size = new Size(710, 298);
            this.listBoxTags.TabIndex = 19;
            this.listBoxTags.SelectedValueChanged += new EventHandler(this.listBoxTags_SelectedValueChanged);
            // 
            // DialogShowExifMakerNote
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(725, 367);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonEdit);
            this.Controls.Add(this.buttonCopyLineToClip);
            this.Controls.Add(this.buttonCopyAllToClip);
            this.Controls.Add(this.textBoxTag);
            this.Controls.Add(this.listBoxTags);
            this.Name = "DialogShowExifMakerNote";
            this.Text = "Show EXIF MakerNote";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private unsafe void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private unsafe void listBoxTags_SelectedValueChanged(object sender, EventArgs e)
        {
            textBoxTag.Text = listBoxTags.SelectedItem != null ? listBoxTags.SelectedItem.ToString() : "";
        }

        private unsafe void buttonCopyAllToClip_Click(object sender, EventArgs e)
        {
            save_mode = 1;
            int previousIndex = listBoxTags.SelectedIndex;
            string text = "";
            // Each assignment to SelectedIndex raises SelectedValueChanged, which rewrites
            // textBoxTag. max_index is at least 1 whenever the dialog is open, so text is never
            // empty here.
            for (int index = 0; index < max_index; index++)
            {
                listBoxTags.SelectedIndex = index;
                text = text + listBoxTags.SelectedItem.ToString() + "\r\n";
            }
            Clipboard.SetText(text);
            // A previousIndex of -1 clears the selection again.
            listBoxTags.SelectedIndex = previousIndex;
            save_mode = 0;
        }

        private unsafe void buttonCopyLineToClip_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textBoxTag.Text))
            {
                Clipboard.SetText(textBoxTag.Text);
            }
        }
    
        /// <summary>The maker-note entries libexif knows, one row each: number, id, name, title, value.</summary>
        unsafe void UpdateContent(SVOSpecialInfo* info, _ExifData* exifData, _ExifMnoteData* md)
        {
            listBoxTags.Items.Clear();
            max_index = 0;
            if (md == null) return;
            // One 1024-byte stack buffer is reused for every entry; its length goes with it to the
            // value call.
            byte* buf = stackalloc byte[1024];
            uint n = Module1.exif_mnote_data_count(md);
            for (uint i = 0; i < n; i++)
            {
                string value = Module1.ExifStr(Module1.exif_mnote_data_get_value(md, i, buf, 1024));
                // Columns are left-aligned: index in 4, hex id in 4 digits, name in 26, title in
                // 30, then the value. Entry 3 with id 1 starts "3   0x0001 ".
                listBoxTags.Items.Add(string.Format("{0,-4}0x{1:X4} {2,-26}{3,-30}{4}", i, Module1.exif_mnote_data_get_id(md, i),
                    Module1.ExifStr(Module1.exif_mnote_data_get_name(md, i)), Module1.ExifStr(Module1.exif_mnote_data_get_title(md, i)), value));
                max_index++;
            }
        }

}
}
