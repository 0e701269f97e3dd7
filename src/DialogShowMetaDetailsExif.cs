/*
 * Shows every EXIF entry of the current image's metadata record in a list, loads the selected
 * entry into the edit boxes, and lets the user update or remove it or load a file into it. Every
 * read reparses _info->Exif with ExifLoad and releases the result afterwards. The list therefore
 * holds only text, and _rows maps each row to its IFD and tag so the entry can be found again in a
 * fresh parse. Every change goes through ChangeSelected, which unlinks the record, reparses it,
 * applies a delegate, writes the EXIF data back with SV_SetExif, rebuilds the list and restores
 * the selection. While save_mode is 1, the edit boxes are not refreshed.
 */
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
        /// <summary>
        /// Record whose Exif bytes are shown; Unlink replaces it with the result of SV_GetMetaData.
        /// </summary>
        public unsafe SVOSpecialInfo* _info;
        /// <summary>
        /// 1 when the selected entry's format may not be edited; set on selection and checked by
        /// Update.
        /// </summary>
        public int do_not_edit_tag;
        public int max_index;
        public int save_mode;
        /// <summary>
        /// Nonzero once the record is unlinked; Unlink unlinks only while this is 0.
        /// </summary>
        public int _cloned;
        public int _initial;
        private Container components;

        public DialogShowMetaDetailsExif()
        {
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

        /// <summary>
        /// Formats 1 to 6 and 8 to 12 give 1. Format 7 and any other value give 0. For example, a
        /// format-7 entry makes textBoxContent read-only and enables only the "..." file load.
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
            // With save_mode at 1, the selection handler sets only textBoxTag and skips reparsing
            // the record for every row.
            save_mode = 1;
            int previousIndex = listBoxTags.SelectedIndex;
            string text = "";
            for (int index = 0; index < max_index; index++)
            {
                listBoxTags.SelectedIndex = index;
                text = text + listBoxTags.SelectedItem.ToString() + "\r\n";
            }
            // Clipboard.SetText throws on an empty string, so nothing is copied without rows.
            if (text.Length > 0)
            {
                Clipboard.SetText(text);
            }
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

        private unsafe void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private unsafe void buttonAdd_Click(object sender, EventArgs e)
        {
        }
    
        /// <summary>IFD and tag of each row of listBoxTags.</summary>
        private System.Collections.Generic.List<int[]> _rows = new System.Collections.Generic.List<int[]>();

        public unsafe void ShowDialogP(SVOSpecialInfo* info)
        {
            _info = info;
            // Taken from the current state, so Unlink does not unlink a record that is already
            // unlinked.
            _cloned = (int)Module1.SV_IsUnlinkedMetaData();
            // _initial is 1 only while the list is filled, as in DialogShowExifMakerNote.
            _initial = 1;
            UpdateContent();
            _initial = 0;
            ShowDialog();
        }

        /// <summary>
        /// Every entry of every IFD through libexif, one row each: number, IFD, tag, name, value,
        /// format number, format name and size, in the columns of the edit boxes below the list.
        /// </summary>
        private unsafe void UpdateContent()
        {
            listBoxTags.Items.Clear();
            _rows.Clear();
            max_index = 0;
            // A null record or a record without EXIF bytes leaves the list empty.
            if (_info == (SVOSpecialInfo*)0 || _info->Exif == (byte*)0) return;
            _ExifData* ed = Module1.ExifLoad(_info->Exif, _info->ExifLen);
            for (int ifd = 0; ifd < Module1.EXIF_IFD_COUNT; ifd++)
            {
                _ExifContent* c = Module1.ExifIfd(ed, ifd);
                // An IFD that libexif returns as null is skipped.
                for (uint i = 0; c != null && i < c->count; i++)
                {
                    _ExifEntry* en = c->entries[i];
                    string name = Module1.ExifStr(Module1.exif_tag_get_name_in_ifd(en->tag, ifd));
                    // Line breaks are replaced so each entry stays on a single list row.
                    string value = Module1.ExifValue(en).Replace("\r", " ").Replace("\n", " ");
                    // Tag 271 prints as "0x010F". The name is cut to 25 characters and padded to
                    // 25, and the value is cut to 48 and padded to 49, so at least one blank
                    // follows it. Then come the format number, its name in parentheses and the
                    // size.
                    listBoxTags.Items.Add(string.Format("{0,-3}{1,-3}0x{2:X4} {3,-25}{4,-49}{5,-3}{6,-13}{7}", max_index, ifd, en->tag,
                        Cut(name.Length > 0 ? name : "Unknown", 25), Cut(value, 48), en->format,
                        "(" + Module1.ExifStr(Module1.exif_format_get_name(en->format)) + ")", en->size));
                    _rows.Add(new int[] { ifd, en->tag });
                    max_index++;
                }
            }
            // Nothing keeps a pointer into ed after this, because rows store only text plus IFD
            // and tag.
            Module1.exif_data_unref(ed);
        }

        /// <summary>
        /// Cut("DateTimeOriginal", 5) gives "DateT"; shorter strings are returned unchanged.
        /// </summary>
        private static string Cut(string s, int n) { return s.Length > n ? s.Substring(0, n) : s; }

        /// <summary>The selected row's entry, with the record loaded into libexif (ed), or null.</summary>
        private unsafe _ExifEntry* Selected(_ExifData* ed)
        {
            // Returns null when there is no selection (-1) or the index is past _rows. The
            // returned entry lives only as long as ed.
            int i = listBoxTags.SelectedIndex;
            if (i < 0 || i >= _rows.Count) return null;
            return Module1.exif_content_get_entry(Module1.ExifIfd(ed, _rows[i][0]), _rows[i][1]);
        }

        /// <summary>The selected entry into the edit boxes; numbers raw, so they can be edited.</summary>
        private unsafe void listBoxTags_SelectedValueChanged(object sender, EventArgs e)
        {
            textBoxTag.Text = listBoxTags.SelectedItem != null ? listBoxTags.SelectedItem.ToString() : "";
            // The edit boxes are skipped during copy-all and when there is no EXIF to parse.
            if (save_mode != 0 || _info == (SVOSpecialInfo*)0 || _info->Exif == (byte*)0) return;
            _ExifData* ed = Module1.ExifLoad(_info->Exif, _info->ExifLen);
            _ExifEntry* en = Selected(ed);
            if (en != null)
            {
                // The record's byte order is needed to decode multi-byte numbers below.
                int order = Module1.exif_data_get_byte_order(ed);
                int i = listBoxTags.SelectedIndex;
                textBoxNum.Text = "" + i;
                textBoxIFD.Text = "" + _rows[i][0];
                textBoxTiffTag.Text = string.Format("0x{0:X4}", en->tag);
                textBoxName.Text = Module1.ExifStr(Module1.exif_tag_get_name_in_ifd(en->tag, _rows[i][0]));
                textBoxTypeInt.Text = "" + en->format;
                textBoxType.Text = "(" + Module1.ExifStr(Module1.exif_format_get_name(en->format)) + ")";
                textBoxSize.Text = "" + en->size;
                string content = "";
                // ASCII data is decoded as UTF-8 and its trailing NUL bytes are trimmed.
                if (en->format == 2) content = System.Text.Encoding.UTF8.GetString(Module1.ToArray(en->data, (int)en->size)).TrimEnd('\0');
                else if (en->format == 7) content = Module1.ExifValue(en);
                else
                    for (int k = 0; k < (int)en->components; k++)
                    {
                        string v;
                        // Each rational component takes 8 bytes: a numerator at 8k and a
                        // denominator at 8k+4, unsigned for format 5 and signed for format 10. For
                        // k = 1, bytes 8 to 11 and 12 to 15 might show as "72/1".
                        if (en->format == 5 || en->format == 10)
                            v = (en->format == 5 ? (object)(uint)Module1.Get(en->data + 8 * k, 4, order) : (int)Module1.Get(en->data + 8 * k, 4, order)) + "/" +
                                (en->format == 5 ? (object)(uint)Module1.Get(en->data + 8 * k + 4, 4, order) : (int)Module1.Get(en->data + 8 * k + 4, 4, order));
                        else v = Module1.ExifNumber(en, k, order).ToString(System.Globalization.CultureInfo.InvariantCulture);
                        content += (k > 0 ? " " : "") + v;
                    }
                textBoxContent.Text = content;
                // The editable state here gates the Update button and the check in
                // buttonUpdate_Click.
                do_not_edit_tag = AllowTagEdit(en->format) == 0 ? 1 : 0;
                textBoxContent.ReadOnly = do_not_edit_tag != 0;
                buttonEdit.Enabled = do_not_edit_tag == 0;
                buttonLoadBin.Enabled = en->format == 7;
            }
            Module1.exif_data_unref(ed);
        }

        /// <summary>Unlinks the record once; answers whether it is the image's own now.</summary>
        private unsafe bool Unlink()
        {
            // Unlinks the record only once, but re-reads _info on every call so edits target the
            // record SV_GetMetaData returns. It answers false if the record is still linked or has
            // no EXIF, and ChangeSelected then does nothing.
            if (_cloned == 0)
            {
                Module1.SV_UnLinkMetaData();
                _cloned = (int)Module1.SV_IsUnlinkedMetaData();
            }
            _info = Module1.SV_GetMetaData();
            return _cloned != 0 && _info != (SVOSpecialInfo*)0 && _info->Exif != (byte*)0;
        }

        /// <summary>
        /// Runs change on the selected entry in the unlinked record and writes the EXIF data back;
        /// change answers an error text or null.
        /// </summary>
        private unsafe void ChangeSelected(Func<IntPtr, IntPtr, string> change)
        {
            int i = listBoxTags.SelectedIndex;
            // Returns before unlinking when no row is selected.
            if (i < 0 || !Unlink()) return;
            _ExifData* ed = Module1.ExifLoad(_info->Exif, _info->ExifLen);
            _ExifEntry* en = Selected(ed);
            // "Entry not found." is reported when the row's IFD has no entry with that tag in the
            // fresh parse.
            string err = en == null ? "Entry not found." : change((IntPtr)ed, (IntPtr)en);
            // EXIF data is written back only when the delegate returned no error text.
            if (err == null) Module1.SV_SetExif(_info, ed, _rows[i][1]);
            Module1.exif_data_unref(ed);
            label1.Text = err ?? "Entry updated.";
            if (err != null) return;
            UpdateContent();
            // The same index is selected again. After a removal it points to the following row; if
            // the last row was removed, nothing is selected.
            if (i < listBoxTags.Items.Count) listBoxTags.SelectedIndex = i;
        }

        /// <summary>The edited content into the entry, for the formats AllowTagEdit allows: text for
        /// ASCII, numbers (rationals as a/b or decimals) separated by blanks for the others.</summary>
        private unsafe void buttonUpdate_Click(object sender, EventArgs e)
        {
            // This check comes before ChangeSelected, so a non-editable format never causes the
            // record to be unlinked.
            if (do_not_edit_tag != 0) { label1.Text = "This entry's format cannot be edited."; return; }
            string text = textBoxContent.Text;
            ChangeSelected(delegate(IntPtr edp, IntPtr enp)
            {
                _ExifEntry* en = (_ExifEntry*)enp;
                int order = Module1.exif_data_get_byte_order((_ExifData*)edp);
                // Repeated against the entry from the fresh parse, which is the one actually
                // changed.
                if (AllowTagEdit(en->format) == 0) return "This entry's format cannot be edited.";
                if (en->format == 2)
                {
                    // ASCII is stored with a trailing NUL, so "abc" becomes 4 bytes.
                    byte[] a = System.Text.Encoding.UTF8.GetBytes(text + "\0");
                    Module1.ExifSetData(en, a, 2, a.Length);
                    return null;
                }
                // Blanks, commas and semicolons all separate values, and empty pieces are dropped,
                // so "1, 2" gives two parts.
                string[] parts = text.Split(new char[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                int size = Module1.exif_format_get_size(en->format);
                // Buffer of one libexif format size per part; rationals take 8 bytes each.
                byte[] v = new byte[parts.Length * size];
                for (int k = 0; k < parts.Length; k++)
                {
                    double num, den = 1;
                    string[] q = parts[k].Split('/');
                    if (!double.TryParse(q[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out num) ||
                        (q.Length > 1 && !double.TryParse(q[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out den)))
                        return "Not a number: " + parts[k];
                    if (en->format == 5 || en->format == 10)
                    {
                        // A decimal without '/' is scaled by 10 until it is whole or the
                        // denominator reaches 1,000,000. For example, "0.25" goes to 2.5/10 and
                        // then 25/100.
                        while (q.Length == 1 && num != Math.Floor(num) && den < 1000000) { num *= 10; den *= 10; }
                        // The (long) casts drop any fraction left over; each half is written as 4
                        // bytes in the record's byte order.
                        Module1.Put(v, k * 8, (long)num, 4, order);
                        Module1.Put(v, k * 8 + 4, (long)den, 4, order);
                    }
                    else if (en->format == 11) { float f = (float)num; Module1.Put(v, k * 4, *(int*)&f, 4, order); }
                    else if (en->format == 12) { double d = num; Module1.Put(v, k * 8, *(long*)&d, 8, order); }
                    else Module1.Put(v, k * size, (long)num, size, order);
                }
                // Input with no values is rejected before anything is written.
                if (parts.Length == 0) return "No value.";
                // The component count becomes the number of parts, so the entry can grow or
                // shrink.
                Module1.ExifSetData(en, v, en->format, parts.Length);
                return null;
            });
        }

        private unsafe void buttonRemove_Click(object sender, EventArgs e)
        {
            ChangeSelected(delegate(IntPtr edp, IntPtr enp)
            {
                _ExifEntry* en = (_ExifEntry*)enp;
                // The entry is taken out of its own IFD, and ChangeSelected then writes the
                // reduced record back.
                Module1.exif_content_remove_entry(en->parent, en);
                return null;
            });
        }

        /// <summary>A file's bytes into the selected UNDEFINED entry.</summary>
        private unsafe void buttonLoadBin_Click(object sender, EventArgs e)
        {
            // A cancelled dialog changes nothing, and the file is read before the record is
            // unlinked.
            if (openFileLoad.ShowDialog() != DialogResult.OK) return;
            byte[] data = System.IO.File.ReadAllBytes(openFileLoad.FileName);
            ChangeSelected(delegate(IntPtr edp, IntPtr enp)
            {
                _ExifEntry* en = (_ExifEntry*)enp;
                // A file's bytes are accepted only for a format-7 entry.
                if (en->format != 7) return "Only UNDEFINED entries take a file.";
                Module1.ExifSetData(en, data, 7, data.Length);
                return null;
            });
        }

        /// <summary>Opens the maker-note dialog on libexif's interpretation of the record's EXIF.</summary>
        private unsafe void buttonViewMakerNote_Click(object sender, EventArgs e)
        {
            if (_info == (SVOSpecialInfo*)0) return;
            _ExifData* ed = Module1.ExifLoad(_info->Exif, _info->ExifLen);
            DialogShowExifMakerNote dnm = new DialogShowExifMakerNote();
            // The maker-note dialog is modal, so ShowDialogP returns only after it closes, and ed
            // is released after the dialog has finished with its pointers.
            dnm.ShowDialogP(_info, ed, Module1.exif_data_get_mnote_data(ed));
            Module1.exif_data_unref(ed);
        }

}
}
