/*
 * Shows the record's XMP as editable text, or a minimal empty packet, and on Update stores the
 * text as the record's XMP once it parses as XML. The first write unlinks the metadata and reads
 * _info again from SV_GetMetaData; _cloned records that the unlink took effect.
 */
namespace SView5
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Shows the record's XMP packet as text and writes the edited text back into the image's own
    /// (unlinked) record. Without XMP an empty packet naming the program is offered.
    /// </summary>
    public partial class DialogShowMetaDetailsXmp : Form
    {
        private TextBox textBoxXmp;
        private Button buttonEdit;
        private Button buttonOK;
        private Label label1;
        public unsafe SVOSpecialInfo* _info;
        public unsafe SVClass* _svclass;
        /// <summary>
        /// Goes, escaped for XML, into the x:xmptk attribute of the packet offered when the record
        /// has none.
        /// </summary>
        public string _atomstr;
        public int _cloned;
        private Container components;

        public DialogShowMetaDetailsXmp()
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
            this.textBoxXmp = new TextBox();
            this.buttonEdit = new Button();
            this.buttonOK = new Button();
            this.label1 = new Label();
            this.SuspendLayout();
            this.textBoxXmp.Font = new Font("Courier New", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.textBoxXmp.Location = new Point(10, 13);
            this.textBoxXmp.Multiline = true;
            this.textBoxXmp.ScrollBars = ScrollBars.Both;
            this.textBoxXmp.WordWrap = false;
            this.textBoxXmp.Size = new Size(710, 322);
            this.buttonEdit.Location = new Point(319, 341);
            this.buttonEdit.Size = new Size(66, 22);
            this.buttonEdit.Text = "Update";
            this.buttonEdit.Click += new EventHandler(this.buttonUpdate_Click);
            this.buttonOK.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.buttonOK.Location = new Point(625, 341);
            this.buttonOK.Size = new Size(95, 22);
            this.buttonOK.Text = "Done";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic, GraphicsUnit.Point, (byte)0);
            this.label1.ForeColor = SystemColors.ControlDarkDark;
            this.label1.Location = new Point(10, 370);
            this.label1.Text = "Edit the XMP packet and press \"Update\" when done!";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(731, 395);
            this.Controls.AddRange(new Control[] { this.label1, this.buttonOK, this.buttonEdit, this.textBoxXmp });
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Name = "DialogShowMetaDetailsXmp";
            this.Text = "Show XMP Content";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public unsafe void ShowDialogP(SVOSpecialInfo* info, SVClass* svclass, string atomstr)
        {
            _info = info;
            _svclass = svclass;
            _atomstr = atomstr;
            _cloned = (int)Module1.SV_IsUnlinkedMetaData();
            UpdateContent();
            ShowDialog();
        }

        /// <summary>The packet (the record's XMP, else the embedded one) into the text box.</summary>
        private unsafe void UpdateContent()
        {
            int len;
            // Kind 2 is requested; len receives the byte count of the packet found.
            byte* xmp = Module1.SV_GetRawMeta(_info, 2, out len);
            // Trailing NULs are cut, then CRLF is folded to LF before every LF becomes CRLF, so
            // existing CRLFs do not turn into CR CR LF in the multiline box.
            if (xmp != (byte*)0) textBoxXmp.Text = Encoding.UTF8.GetString(Module1.ToArray(xmp, len)).TrimEnd('\0').Replace("\r\n", "\n").Replace("\n", "\r\n");
            else textBoxXmp.Text = "<?xpacket begin=\"\ufeff\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?>\r\n<x:xmpmeta xmlns:x=\"adobe:ns:meta/\" x:xmptk=\"" +
                System.Security.SecurityElement.Escape(_atomstr) + "\">\r\n <rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">\r\n" +
                "  <rdf:Description rdf:about=\"\"/>\r\n </rdf:RDF>\r\n</x:xmpmeta>\r\n<?xpacket end=\"w\"?>";
        }

        /// <summary>The text, when it is well-formed XML, as the record's XMP after an unlink.</summary>
        private unsafe void buttonUpdate_Click(object sender, EventArgs e)
        {
            // Only well-formedness is checked; the parsed document is discarded and the text
            // itself is what gets stored.
            try { new XmlDocument().LoadXml(textBoxXmp.Text); }
            catch (XmlException ex)
            {
                label1.Text = "Not well-formed XML, nothing changed: " + ex.Message;
                return;
            }
            if (_cloned == 0)
            {
                Module1.SV_UnLinkMetaData();
                _cloned = (int)Module1.SV_IsUnlinkedMetaData();
            }
            _info = Module1.SV_GetMetaData();
            // Without a successful unlink the record is left unchanged.
            if (_cloned == 0 || _info == (SVOSpecialInfo*)0)
            {
                label1.Text = "The metadata could not be unlinked; nothing changed.";
                return;
            }
            byte[] b = Encoding.UTF8.GetBytes(textBoxXmp.Text);
            // One byte more than the text is allocated; XmpLen counts only the text bytes,
            // including the CRLF line ends of the box.
            byte* x = (byte*)Module1.AllocVec((uint)b.Length + 1, 1);
            System.Runtime.InteropServices.Marshal.Copy(b, 0, (IntPtr)x, b.Length);
            // The old packet is freed only after the new copy is complete.
            Module1.FreeVec(_info->Xmp);
            _info->Xmp = x;
            _info->XmpLen = b.Length;
            label1.Text = "XMP updated.";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
