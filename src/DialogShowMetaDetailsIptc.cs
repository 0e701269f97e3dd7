/*
 * Parses the record's IPTC block into _sets and lists each dataset with its index, record:dataset,
 * name and content; the edit boxes then replace, append or delete one dataset. Each change edits
 * _sets, and WriteBack builds a new block from all of _sets, puts it in the record and parses it
 * again, so list rows and _sets indexes stay aligned. The first write unlinks the metadata and
 * reads _info again from SV_GetMetaData.
 */
namespace SView5
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Lists the IPTC datasets of the record (record:dataset, name, content), and edits, adds and
    /// removes them; changes go into the image's own (unlinked) record.
    /// </summary>
    public partial class DialogShowMetaDetailsIptc : Form
    {
        private ListBox listBoxTags;
        private TextBox textBoxTag;
        private TextBox textBoxRecord;
        private TextBox textBoxDataset;
        private TextBox textBoxName;
        private TextBox textBoxContent;
        private Button buttonEdit;
        private Button buttonAdd;
        private Button buttonRemove;
        private Button buttonOK;
        private Label label1;
        public unsafe SVOSpecialInfo* _info;
        /// <summary>
        /// Number of rows listed; after UpdateContent it equals _sets.Count.
        /// </summary>
        public int max_index;
        /// <summary>
        /// Nonzero once the metadata is unlinked; WriteBack tries the unlink only while it is 0.
        /// </summary>
        public int _cloned;
        /// <summary>The datasets in file order: record, dataset and data.</summary>
        private List<KeyValuePair<int[], byte[]>> _sets = new List<KeyValuePair<int[], byte[]>>();
        private Container components;

        /// <summary>
        /// Keyed by record &lt;&lt; 8 | dataset: 0x219 is record 2, dataset 25, shown as Keywords;
        /// pairs not listed show as Unknown.
        /// </summary>
        private static readonly Dictionary<int, string> Names = new Dictionary<int, string> {
            {0x15A, "CodedCharacterSet"}, {0x200, "RecordVersion"}, {0x205, "ObjectName"}, {0x207, "EditStatus"},
            {0x20A, "Urgency"}, {0x20F, "Category"}, {0x214, "SupplementalCategories"}, {0x219, "Keywords"},
            {0x228, "SpecialInstructions"}, {0x237, "DateCreated"}, {0x23C, "TimeCreated"}, {0x250, "By-line"},
            {0x255, "By-lineTitle"}, {0x25A, "City"}, {0x25F, "Province-State"}, {0x265, "Country"},
            {0x267, "OriginalTransmissionReference"}, {0x269, "Headline"}, {0x26E, "Credit"}, {0x273, "Source"},
            {0x274, "CopyrightNotice"}, {0x278, "Caption-Abstract"}, {0x27A, "Writer-Editor"} };

        public DialogShowMetaDetailsIptc()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Font mono = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.listBoxTags = new ListBox();
            this.textBoxTag = new TextBox();
            this.textBoxRecord = new TextBox();
            this.textBoxDataset = new TextBox();
            this.textBoxName = new TextBox();
            this.textBoxContent = new TextBox();
            this.buttonEdit = new Button();
            this.buttonAdd = new Button();
            this.buttonRemove = new Button();
            this.buttonOK = new Button();
            this.label1 = new Label();
            this.SuspendLayout();
            this.listBoxTags.Font = mono;
            this.listBoxTags.ItemHeight = 14;
            this.listBoxTags.Location = new Point(10, 13);
            this.listBoxTags.Size = new Size(710, 298);
            this.listBoxTags.SelectedValueChanged += new EventHandler(this.listBoxTags_SelectedValueChanged);
            this.textBoxTag.Font = mono;
            this.textBoxTag.Location = new Point(10, 315);
            this.textBoxTag.Size = new Size(710, 20);
            this.buttonAdd.Location = new Point(254, 341);
            this.buttonAdd.Size = new Size(66, 22);
            this.buttonAdd.Text = "Add";
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            this.buttonEdit.Location = new Point(319, 341);
            this.buttonEdit.Size = new Size(66, 22);
            this.buttonEdit.Text = "Update";
            this.buttonEdit.Click += new EventHandler(this.buttonUpdate_Click);
            this.buttonRemove.Location = new Point(384, 341);
            this.buttonRemove.Size = new Size(66, 22);
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
            this.buttonOK.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.buttonOK.Location = new Point(625, 341);
            this.buttonOK.Size = new Size(95, 22);
            this.buttonOK.Text = "Done";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.textBoxRecord.Font = mono;
            this.textBoxRecord.Location = new Point(9, 379);
            this.textBoxRecord.Size = new Size(23, 20);
            this.textBoxDataset.Font = mono;
            this.textBoxDataset.Location = new Point(31, 379);
            this.textBoxDataset.Size = new Size(30, 20);
            this.textBoxName.Enabled = false;
            this.textBoxName.Font = mono;
            this.textBoxName.Location = new Point(60, 379);
            this.textBoxName.Size = new Size(205, 20);
            this.textBoxContent.Font = mono;
            this.textBoxContent.Location = new Point(265, 379);
            this.textBoxContent.Size = new Size(455, 20);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic, GraphicsUnit.Point, (byte)0);
            this.label1.ForeColor = SystemColors.ControlDarkDark;
            this.label1.Location = new Point(262, 402);
            this.label1.Text = "Enter record, dataset and content here and press \"Update\" or \"Add\" when done!";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(731, 423);
            this.Controls.AddRange(new Control[] { this.label1, this.buttonOK, this.buttonRemove, this.buttonEdit, this.buttonAdd,
                this.textBoxContent, this.textBoxName, this.textBoxDataset, this.textBoxRecord, this.textBoxTag, this.listBoxTags });
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Name = "DialogShowMetaDetailsIptc";
            this.Text = "Show IPTC Details";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public unsafe void ShowDialogP(SVOSpecialInfo* info)
        {
            _info = info;
            _cloned = (int)Module1.SV_IsUnlinkedMetaData();
            UpdateContent();
            ShowDialog();
        }

        /// <summary>The datasets (0x1C, record, dataset, 16-bit size, data) of the record's IPTC block, one row each.</summary>
        private unsafe void UpdateContent()
        {
            listBoxTags.Items.Clear();
            _sets.Clear();
            max_index = 0;
            if (_info == (SVOSpecialInfo*)0 || _info->Iptc == (byte*)0) return;
            byte[] b = Module1.ToArray(_info->Iptc, _info->IptcLen);
            // Reading stops at the first byte that is not 0x1C or when fewer than five header
            // bytes remain, so bytes after the last dataset are ignored.
            for (int p = 0; p + 5 <= b.Length && b[p] == 0x1C;)
            {
                // The size is big-endian in header bytes 3 and 4: 0x00 0x0C gives 12 data bytes,
                // and the next dataset starts at p + 17.
                int n = b[p + 3] << 8 | b[p + 4];
                // A size with the top bit set is not taken as a length, and a size running past
                // the block ends the parse; datasets already read stay listed.
                if ((n & 0x8000) != 0 || p + 5 + n > b.Length) break;
                byte[] d = new byte[n];
                Array.Copy(b, p + 5, d, 0, n);
                _sets.Add(new KeyValuePair<int[], byte[]>(new int[] { b[p + 1], b[p + 2] }, d));
                p += 5 + n;
            }
            foreach (KeyValuePair<int[], byte[]> s in _sets)
            {
                // Columns: index left-aligned in 4, record, colon, dataset left-aligned in 4, name
                // in 31, then content.
                listBoxTags.Items.Add(string.Format("{0,-4}{1}:{2,-4}{3,-31}{4}", max_index, s.Key[0], s.Key[1], NameOf(s.Key[0], s.Key[1]), Content(s)));
                max_index++;
            }
        }

        private static string NameOf(int record, int dataset)
        {
            string n;
            return Names.TryGetValue(record << 8 | dataset, out n) ? n : "Unknown";
        }

        /// <summary>A dataset's content: text, or a number for the binary RecordVersion.</summary>
        private static string Content(KeyValuePair<int[], byte[]> s)
        {
            // A two-byte RecordVersion is read big-endian, so 0x00 0x04 shows as "4"; every other
            // dataset, and a RecordVersion of another length, is decoded as UTF-8.
            if (s.Key[0] == 2 && s.Key[1] == 0 && s.Value.Length == 2) return "" + (s.Value[0] << 8 | s.Value[1]);
            return Encoding.UTF8.GetString(s.Value);
        }

        private void listBoxTags_SelectedValueChanged(object sender, EventArgs e)
        {
            int i = listBoxTags.SelectedIndex;
            // The whole row text goes into the upper box even when the index check below rejects
            // the selection.
            textBoxTag.Text = listBoxTags.SelectedItem != null ? listBoxTags.SelectedItem.ToString() : "";
            if (i < 0 || i >= _sets.Count) return;
            textBoxRecord.Text = "" + _sets[i].Key[0];
            textBoxDataset.Text = "" + _sets[i].Key[1];
            textBoxName.Text = NameOf(_sets[i].Key[0], _sets[i].Key[1]);
            textBoxContent.Text = Content(_sets[i]);
        }

        /// <summary>The dataset from the edit boxes, or null with the reason in label1.</summary>
        private KeyValuePair<int[], byte[]>? FromBoxes()
        {
            int record, dataset, version;
            // Both must fit one header byte when written back; record 0 is refused.
            if (!int.TryParse(textBoxRecord.Text, out record) || !int.TryParse(textBoxDataset.Text, out dataset) ||
                record < 1 || record > 255 || dataset < 0 || dataset > 255)
            {
                label1.Text = "Record and dataset must be numbers from 1 and 0 to 255.";
                return null;
            }
            byte[] d = Encoding.UTF8.GetBytes(textBoxContent.Text);
            // A numeric RecordVersion is stored as two bytes, high byte first: "4" becomes 0x00
            // 0x04; non-numeric content stays UTF-8 text.
            if (record == 2 && dataset == 0 && int.TryParse(textBoxContent.Text, out version)) d = new byte[] { (byte)(version >> 8), (byte)version };
            // The limit keeps the size's top bit clear, so the parser above reads the written
            // dataset back instead of stopping at it.
            if (d.Length > 0x7FFF)
            {
                label1.Text = "The content is too long.";
                return null;
            }
            return new KeyValuePair<int[], byte[]>(new int[] { record, dataset }, d);
        }

        /// <summary>The datasets as the record's IPTC block, after an unlink; then the list again.</summary>
        private unsafe void WriteBack()
        {
            if (_cloned == 0)
            {
                Module1.SV_UnLinkMetaData();
                _cloned = (int)Module1.SV_IsUnlinkedMetaData();
            }
            _info = Module1.SV_GetMetaData();
            if (_cloned == 0 || _info == (SVOSpecialInfo*)0)
            {
                label1.Text = "The metadata could not be unlinked; nothing changed.";
                return;
            }
            int n = 0;
            // Five header bytes per dataset plus its data: datasets of 3 and 10 bytes give n = 23.
            foreach (KeyValuePair<int[], byte[]> s in _sets) n += 5 + s.Value.Length;
            // With no datasets left b is null and the loop writes nothing, so the record ends up
            // with no block and length 0.
            byte* b = n > 0 ? (byte*)Module1.AllocVec((uint)n + 1, 1) : (byte*)0;
            int p = 0;
            foreach (KeyValuePair<int[], byte[]> s in _sets)
            {
                b[p] = 0x1C; b[p + 1] = (byte)s.Key[0]; b[p + 2] = (byte)s.Key[1];
                b[p + 3] = (byte)(s.Value.Length >> 8); b[p + 4] = (byte)s.Value.Length;
                for (int k = 0; k < s.Value.Length; k++) b[p + 5 + k] = s.Value[k];
                p += 5 + s.Value.Length;
            }
            // The old block is freed only after the new one is filled; the one extra allocated
            // byte is not counted in IptcLen.
            Module1.FreeVec(_info->Iptc);
            _info->Iptc = b;
            _info->IptcLen = n;
            label1.Text = "IPTC data updated.";
            UpdateContent();
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            int i = listBoxTags.SelectedIndex;
            KeyValuePair<int[], byte[]>? s = FromBoxes();
            // FromBoxes runs first, so its message appears even when nothing is selected.
            if (i < 0 || i >= _sets.Count || s == null) return;
            _sets[i] = s.Value;
            WriteBack();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            KeyValuePair<int[], byte[]>? s = FromBoxes();
            if (s == null) return;
            _sets.Add(s.Value);
            WriteBack();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            int i = listBoxTags.SelectedIndex;
            if (i < 0 || i >= _sets.Count) return;
            _sets.RemoveAt(i);
            WriteBack();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
