/*
 * Builds a JPEG with a hand-made EXIF block and XMP packet, then checks the metadata record from
 * Module1.SV_GetMetaData through the main window. The checks cover loading, the EXIF dialog,
 * editing EXIF, IPTC and XMP and saving through JPEG and PNG, stripping, raw export and import,
 * and GeoTIFF tags of a hand-made TIFF. Modal windows are driven from Application.Idle handlers
 * set up before the click that opens them: OnIdle for forms and Answer for file dialogs. Where one
 * dialog opens another, WhenOpen is nested inside. Call and Field reach private members by
 * reflection, and Str reads the record's native strings.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace SView5.Tests
{
    public class MetaTests
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Minimal XMP packet whose only property is dc:format image/jpeg. Tests swap that value
        /// and check that it survives save and reload.
        /// </summary>
        const string Xmp = "<x:xmpmeta xmlns:x=\"adobe:ns:meta/\"><rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">" +
            "<rdf:Description rdf:about=\"\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\"><dc:format>image/jpeg</dc:format>" +
            "</rdf:Description></rdf:RDF></x:xmpmeta>";

        /// <summary>"Exif\0\0" and a big-endian TIFF: IFD0 Orientation 6, Artist "Tester", EXIF IFD
        /// with ExifVersion (UNDEFINED), GPS IFD at N 48 30', E 11 15'.</summary>
        static byte[] ExifBlock()
        {
            // Offsets count from the TIFF header after Exif\0\0. IFD0 at 8 holds 4 entries, so it
            // ends at 8 + 2 + 48 + 4 = 62, where Artist's text lies. That text ends at 70, where
            // the EXIF IFD starts; its 1 entry ends it at 88, where the GPS IFD starts. The GPS
            // IFD's 4 entries end it at 142, where latitude's rationals start, with longitude's 24
            // bytes later at 166.
            List<byte> t = new List<byte>();
            // w appends v as n bytes, most significant first, to match the MM byte order.
            Action<long, int> w = (v, n) => { for (int i = n - 1; i >= 0; i--) t.Add((byte)(v >> (8 * i))); };
            // e writes one 12-byte IFD entry: tag, type, count, then the value or offset field.
            Action<int, int, int, long> e = (tag, type, count, v) => { w(tag, 2); w(type, 2); w(count, 4); w(v, 4); };
            t.AddRange(Encoding.ASCII.GetBytes("Exif\0\0MM\0*")); w(8, 4);
            // Values shorter than 4 bytes sit left-justified in the value field. That is why the
            // SHORT orientation 6 is shifted left 16, and why the GPS reference letters below are
            // shifted left 24.
            w(4, 2); e(0x112, 3, 1, 6L << 16); e(0x13B, 2, 7, 62); e(0x8769, 4, 1, 70); e(0x8825, 4, 1, 88); w(0, 4);
            // Six characters plus a terminator make the count of 7. The eighth byte pads the
            // string to offset 70.
            t.AddRange(Encoding.ASCII.GetBytes("Tester\0\0"));
            w(1, 2); e(0x9000, 7, 4, 0x30323330); w(0, 4);
            w(4, 2); e(1, 2, 2, 'N' << 24); e(2, 5, 3, 142); e(3, 2, 2, 'E' << 24); e(4, 5, 3, 166); w(0, 4);
            // Rationals 48/1, 30/1, 0/1 and 11/1, 15/1, 0/1. The dialog is expected to read them
            // as 48 + 30/60 = 48.5 and 11 + 15/60 = 11.25.
            foreach (int v in new[] { 48, 1, 30, 1, 0, 1, 11, 1, 15, 1, 0, 1 }) w(v, 4);
            return t.ToArray();
        }

        /// <summary>A JPEG with the EXIF block and an XMP packet after its SOI.</summary>
        static string WriteJpeg(Harness h)
        {
            byte[] img = File.ReadAllBytes(h.WriteImage("plain.jpg", 8, 6, ImageFormat.Jpeg));
            MemoryStream o = new MemoryStream();
            // Only the 2-byte SOI comes first, so the new APP1 segments follow it directly.
            o.Write(img, 0, 2);
            foreach (byte[] seg in new[] { ExifBlock(), Encoding.UTF8.GetBytes("http://ns.adobe.com/xap/1.0/\0" + Xmp) })
            {
                // APP1 marker, then a big-endian 16-bit length that counts its own 2 bytes plus
                // the payload.
                o.WriteByte(0xFF); o.WriteByte(0xE1); o.WriteByte((byte)((seg.Length + 2) >> 8)); o.WriteByte((byte)(seg.Length + 2));
                o.Write(seg, 0, seg.Length);
            }
            o.Write(img, 2, img.Length - 2);
            string f = Path.Combine(h.Dir, "meta.jpg");
            File.WriteAllBytes(f, o.ToArray());
            return f;
        }

        /// <summary>Once the program idles in a modal loop, run act on the form of type T (or on the
        /// open file dialog d: name typed, OK pressed).</summary>
        internal static void OnIdle<T>(Action<T> act) where T : Form
        {
            EventHandler idle = null;
            // Scans the open forms on each idle tick. The handler unsubscribes before acting, so
            // act runs once, on the first visible T.
            idle = delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f is T && f.Visible) { Application.Idle -= idle; act((T)f); return; }
            };
            Application.Idle += idle;
        }

        /// <summary>
        /// Waits until the dialog's internal form is visible, then types name and presses the
        /// open/save button. It reaches FileDialog's private fields form, fileNameComboBox and
        /// openSaveButton by reflection, so it depends on those fields existing in the runtime's
        /// FileDialog.
        /// </summary>
        static void Answer(FileDialog d, string name)
        {
            EventHandler idle = null;
            idle = delegate
            {
                Form form = (Form)typeof(FileDialog).GetField("form", All).GetValue(d);
                if (form == null || !form.Visible) return;
                Application.Idle -= idle;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", All).GetValue(d)).Text = name;
                ((Button)typeof(FileDialog).GetField("openSaveButton", All).GetValue(d)).PerformClick();
            };
            Application.Idle += idle;
        }

        /// <summary>
        /// GetMethod by name alone throws AmbiguousMatchException if m is overloaded.
        /// </summary>
        static object Call(object o, string m, params object[] a) { return o.GetType().GetMethod(m, All).Invoke(o, a); }
        static T Field<T>(object o, string f) { return (T)o.GetType().GetField(f, All).GetValue(o); }
        unsafe static string Str(byte* p) { return Module1._chartostring(p); }

        [Fact]
        public unsafe void LoadingFillsTheRecordAndTheDialogShowsIt()
        {
            using (Harness h = new Harness())
            {
                string f = WriteJpeg(h);
                Assert.Equal(0, (int)h.Call("LoadFile", f));
                SVOSpecialInfo* si = Module1.SV_GetMetaData();
                Assert.Equal(6, si->Orient);
                Assert.Equal("Tester", Str(si->Auth));
                Assert.Contains("dc:format", Str(si->Xmp));
                Assert.StartsWith("JPEG baseline", Str(si->CompDetails));
                Assert.True(h.Get<Button>("buttonMeta").Visible);
                double lat = 0, lon = 0; bool gpx = false;
                // The GPS position is read from the dialog's Latitude and Longitude fields. The
                // GPX button is expected to be enabled.
                OnIdle<DialogShowEXIF>(d => { lat = Field<double>(d, "Latitude"); lon = Field<double>(d, "Longitude"); gpx = Field<Button>(d, "buttonSaveGPX").Enabled; d.Close(); });
                h.Click("showEXIFIPTCToolStripMenuItem_Click");
                Assert.Equal(48.5, lat, 6);
                Assert.Equal(11.25, lon, 6);
                Assert.True(gpx);
                // The library's own load leaves the record linked: clearing the orientation unlinks it first.
                sbyte* name = Module1._stringtochar(f);
                // The native name from _stringtochar is freed right after SV_Load.
                Module1.SV_Load(name, 1);
                Module1._freechar(name);
                OnIdle<DialogShowEXIF>(d =>
                {
                    // A nested WhenOpen answers Yes on the message box that clearing the
                    // orientation raises.
                    h.WhenOpen("MessageBoxForm", m => { foreach (Control c in m.Controls) if (c is Button && c.Text == "Yes") ((Button)c).PerformClick(); });
                    Field<CheckBox>(d, "checkBoxOrient").Checked = false;
                    d.Close();
                });
                h.Click("showEXIFIPTCToolStripMenuItem_Click");
                Assert.Equal(1u, Module1.SV_IsUnlinkedMetaData());
                Assert.Equal(0, Module1.SV_GetMetaData()->Orient);
            }
        }

        [Fact]
        public unsafe void ExifEntriesAreListedEditedAndRemovedThroughSaveAndReload()
        {
            using (Harness h = new Harness())
            {
                h.Call("LoadFile", WriteJpeg(h));
                // The details dialog is built without being shown. _info points it at the current
                // record, and UpdateContent fills listBoxTags.
                DialogShowMetaDetailsExif d = new DialogShowMetaDetailsExif();
                d._info = Module1.SV_GetMetaData();
                Call(d, "UpdateContent");
                ListBox list = Field<ListBox>(d, "listBoxTags");
                // 7 equals the block's non-pointer tags: Orientation, Artist, ExifVersion and four
                // GPS tags.
                Assert.Equal(7, d.max_index);
                // row returns the index of the first list line containing name, or -1.
                Func<string, int> row = name => { for (int i = 0; i < list.Items.Count; i++) if (list.Items[i].ToString().Contains(name)) return i; return -1; };
                Assert.Contains("Tester", list.Items[row("Artist")].ToString());
                list.SelectedIndex = row("ExifVersion");
                // The UNDEFINED ExifVersion cannot be edited: the edit button is off, and an
                // update only sets the message.
                Assert.False(Field<Button>(d, "buttonEdit").Enabled);
                Call(d, "buttonUpdate_Click", null, EventArgs.Empty);
                Assert.Contains("cannot be edited", Field<Label>(d, "label1").Text);
                list.SelectedIndex = row("Artist");
                Field<TextBox>(d, "textBoxContent").Text = "Someone";
                Call(d, "buttonUpdate_Click", null, EventArgs.Empty);
                list.SelectedIndex = row("GPSLongitudeRef");
                Call(d, "buttonRemove_Click", null, EventArgs.Empty);
                Assert.Equal(6, d.max_index);
                string f = Path.Combine(h.Dir, "saved.jpg");
                // Saves straight through the library as JPEG. A result of 0 means success.
                Assert.Equal(0u, Module1.SV_Save(Module1._stringtochar(f), 1, Module1._stringtochar("JPEG")));
                h.Call("LoadFile", f);
                d._info = Module1.SV_GetMetaData();
                Call(d, "UpdateContent");
                Assert.Equal("Someone", Str(Module1.SV_GetMetaData()->Auth));
                // Orientation 6 was not edited and survives the save.
                Assert.Equal(6, Module1.SV_GetMetaData()->Orient);
                Assert.Equal(-1, row("GPSLongitudeRef"));
                Assert.Equal(6, d.max_index);
            }
        }

        [Fact]
        public unsafe void IptcAndXmpEditsRoundTripThroughPng()
        {
            using (Harness h = new Harness())
            {
                h.Call("LoadFile", WriteJpeg(h));
                DialogShowMetaDetailsIptc di = new DialogShowMetaDetailsIptc();
                di._info = Module1.SV_GetMetaData();
                // Record 2, dataset 25 with the text harbour. After reload it is listed as
                // Keywords.
                Field<TextBox>(di, "textBoxRecord").Text = "2";
                Field<TextBox>(di, "textBoxDataset").Text = "25";
                Field<TextBox>(di, "textBoxContent").Text = "harbour";
                Call(di, "buttonAdd_Click", null, EventArgs.Empty);
                DialogShowMetaDetailsXmp dx = new DialogShowMetaDetailsXmp();
                dx._info = Module1.SV_GetMetaData();
                // A truncated packet is rejected as not well-formed, and the record keeps
                // image/jpeg.
                Field<TextBox>(dx, "textBoxXmp").Text = "<x:xmpmeta";
                Call(dx, "buttonUpdate_Click", null, EventArgs.Empty);
                Assert.Contains("Not well-formed", Field<Label>(dx, "label1").Text);
                Assert.Contains("image/jpeg", Str(Module1.SV_GetMetaData()->Xmp));
                Field<TextBox>(dx, "textBoxXmp").Text = Xmp.Replace("image/jpeg", "image/png");
                Call(dx, "buttonUpdate_Click", null, EventArgs.Empty);
                string f = Path.Combine(h.Dir, "saved.png");
                // Saving as PNG and reloading keeps the IPTC, XMP, Artist and orientation data.
                Assert.Equal(0u, Module1.SV_Save(Module1._stringtochar(f), 1, Module1._stringtochar("PNG")));
                h.Call("LoadFile", f);
                di._info = Module1.SV_GetMetaData();
                Call(di, "UpdateContent");
                Assert.Contains("Keywords", Field<ListBox>(di, "listBoxTags").Items[0].ToString());
                Assert.Contains("harbour", Field<ListBox>(di, "listBoxTags").Items[0].ToString());
                Assert.Contains("image/png", Str(Module1.SV_GetMetaData()->Xmp));
                Assert.Equal("Tester", Str(Module1.SV_GetMetaData()->Auth));
                Assert.Equal(6, Module1.SV_GetMetaData()->Orient);
            }
        }

        [Fact]
        public unsafe void StripEmptiesTheRecordAndHidesM()
        {
            using (Harness h = new Harness())
            {
                h.Call("LoadFile", WriteJpeg(h));
                h.Click("stripMetaInformationToolStripMenuItem_Click");
                SVOSpecialInfo* si = Module1.SV_GetMetaData();
                Assert.True(si->Exif == null && si->Xmp == null && si->Auth == null && si->CompDetails == null && si->Orient == 0);
                Assert.False(h.Get<Button>("buttonMeta").Visible);
            }
        }

        [Fact]
        public unsafe void RawMetaWritesTheExifBlobAndSaysWhatIsWrong()
        {
            using (Harness h = new Harness())
            {
                h.Call("LoadFile", WriteJpeg(h));
                h.Get<ComboBox>("comboBoxSubFormat").Text = "FOO";
                h.Click("metaDataToolStripMenuItem1_Click");
                Assert.Contains("Wrong parameters", h.Status);
                h.Get<ComboBox>("comboBoxSubFormat").Text = "EXIF";
                string f = Path.Combine(h.Dir, "out.exif");
                Answer(h.Get<SaveFileDialog>("saveFileSave"), f);
                h.Click("metaDataToolStripMenuItem1_Click");
                SVOSpecialInfo* si = Module1.SV_GetMetaData();
                // The file equals both the record's EXIF bytes and ExifBlock's output, so the blob
                // passes through byte for byte, Exif\0\0 header included.
                Assert.Equal(Module1.ToArray(si->Exif, si->ExifLen), File.ReadAllBytes(f));
                Assert.Equal(ExifBlock(), File.ReadAllBytes(f));
            }
        }

        [Fact]
        public unsafe void WithoutMetadataMStaysHiddenUntilXmpIsImported()
        {
            using (Harness h = new Harness())
            {
                h.Call("LoadFile", h.WriteImage("plain.bmp", 4, 4, ImageFormat.Bmp));
                Assert.False(h.Get<Button>("buttonMeta").Visible);
                h.Get<ComboBox>("comboBoxSubFormat").Text = "XMP";
                h.Click("metaDataToolStripMenuItem1_Click");
                Assert.Contains("No metadata", h.Status);
                string x = Path.Combine(h.Dir, "in.xmp");
                File.WriteAllText(x, Xmp);
                // Answer is registered before the click, since the open dialog is shown by it. The
                // packet is then stored verbatim and buttonMeta appears.
                Answer(h.Get<OpenFileDialog>("openFileLoad"), x);
                h.Click("xMPToolStripMenuItem_Click");
                Assert.Equal(Xmp, Str(Module1.SV_GetMetaData()->Xmp));
                Assert.True(h.Get<Button>("buttonMeta").Visible);
            }
        }
    
        [Fact]
        public unsafe void GeoTiffTagsOfATiffAreShown()
        {
            using (Harness h = new Harness())
            {
                // A 1x1 grey TIFF (Intel order) whose IFD holds ModelPixelScale 0.5 0.25 0.
                byte[] t = new byte[8 + 2 + 10 * 12 + 4 + 24 + 1];
                // Layout: II header with IFD offset 8, entry count at 8, ten entries from 10 to
                // 130 and the next-IFD offset at 130. After that come three doubles at 134, 142
                // and 150, then the pixel at 158, the last of 159 bytes.
                BitConverter.GetBytes(0x002A4949).CopyTo(t, 0);
                BitConverter.GetBytes(8).CopyTo(t, 4);
                BitConverter.GetBytes((short)10).CopyTo(t, 8);
                // Nine entries describe a 1 x 1, 8-bit strip at t.Length - 1. Tag 33550, type 12,
                // count 3, points at the doubles at 134.
                int[,] e = { { 256, 3, 1, 1 }, { 257, 3, 1, 1 }, { 258, 3, 1, 8 }, { 259, 3, 1, 1 }, { 262, 3, 1, 1 },
                    { 273, 4, 1, t.Length - 1 }, { 277, 3, 1, 1 }, { 278, 3, 1, 1 }, { 279, 4, 1, 1 }, { 33550, 12, 3, 134 } };
                for (int i = 0; i < 10; i++)
                {
                    BitConverter.GetBytes((short)e[i, 0]).CopyTo(t, 10 + 12 * i);
                    BitConverter.GetBytes((short)e[i, 1]).CopyTo(t, 12 + 12 * i);
                    BitConverter.GetBytes(e[i, 2]).CopyTo(t, 14 + 12 * i);
                    // Each value is written as 4 little-endian bytes. For SHORT entries the value
                    // therefore lands in the first two bytes, as Intel order expects.
                    BitConverter.GetBytes(e[i, 3]).CopyTo(t, 18 + 12 * i);
                }
                BitConverter.GetBytes(0.5).CopyTo(t, 134);
                // The third double stays 0 from the zeroed array, which explains the trailing 0
                // expected below.
                BitConverter.GetBytes(0.25).CopyTo(t, 142);
                string f = Path.Combine(h.Dir, "geo.tif");
                File.WriteAllBytes(f, t);
                Assert.Equal(0, (int)h.Call("LoadFile", f));
                string[] lines = null;
                OnIdle<DialogShowEXIF>(d =>
                {
                    // Registered inside the EXIF dialog's callback, so it catches the listing
                    // window that ShowGeoTIFF opens.
                    h.WhenOpen("DialogInstanceInfo", g => { lines = Field<ListBox>(g, "listBoxTags").Items.Cast<object>().Select(o => o.ToString()).ToArray(); g.Close(); });
                    Field<Button>(d, "ShowGeoTIFF").PerformClick();
                    d.Close();
                });
                h.Click("showEXIFIPTCToolStripMenuItem_Click");
                Assert.Equal(new[] { "ModelPixelScale: 0.5 0.25 0" }, lines);
            }
        }
    }
}
