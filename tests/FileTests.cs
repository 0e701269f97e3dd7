/*
 * Exercises the main window's file features: saving in a chosen format, browsing neighbouring
 * files, the View window, the slide show, printing, recovery and the metadata button. Images come
 * from Harness.WriteImage in a per-test folder, and Main's methods and fields are reached by name
 * through the Harness. Forms opened during a call are handled from Application.Idle through
 * WhileShown or from a timer through WhenOpen. These hooks are installed before the call that
 * shows the form, because that call may not return until the form is handled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SView5.Tests
{
    public class FileTests
    {
        /// <summary>While a form of type T is shown, runs act on it at each idle until act returns false.</summary>
        static void WhileShown<T>(Func<T, bool> act) where T : Form
        {
            // idle is declared before it is assigned so the delegate can remove itself. It stays
            // hooked while act returns true, so one hook can pass over several forms, and it
            // unhooks at the first false.
            EventHandler idle = null;
            idle = delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f is T && f.Visible && !act((T)f)) { Application.Idle -= idle; return; }
            };
            Application.Idle += idle;
        }

        static unsafe void Format(Harness h, string saver, string sub)
        {
            // Setting Text goes through the form's own combo box handling; the Auto and Quality 90
            // checks below show that choosing a saver refills the sub-format list.
            h.Get<ComboBox>("comboBoxFormat").Text = saver;
            if (sub != null) h.Get<ComboBox>("comboBoxSubFormat").Text = sub;
        }

        [Fact]
        public unsafe void SaveAsWritesTheChosenFormatAndSubFormat()
        {
            using (Harness h = new Harness())
            {
                // A GIF loads at 8 bits. Setting modified to 1 lets the next assert show that a
                // SaveFile returning 0 clears it.
                h.Call("LoadFile", h.WriteImage("a.gif", 10, 6, ImageFormat.Gif));
                Assert.Equal(8, h.Current->depth);
                h.Set("modified", 1);
                Format(h, "PNG", null);
                Assert.Equal("Auto", h.Get<ComboBox>("comboBoxSubFormat").Text);
                string png = Path.Combine(h.Dir, "b.png"), jpg = Path.Combine(h.Dir, "c.jpg");
                Assert.Equal(0, (int)h.Call("SaveFile", png));
                Assert.Equal(0, h.Get<int>("modified"));
                Format(h, "JPEG", "Quality 25");
                Assert.True(h.Get<ComboBox>("comboBoxSubFormat").Items.Contains("Quality 90"));
                Assert.Equal(0, (int)h.Call("SaveFile", jpg));
                // Reloading checks what was written: the PNG keeps width 10 and 8 bits, the JPEG
                // has height 6 at 24 bits, and GDI+ confirms the second file is JPEG.
                Assert.Equal(0, (int)h.Call("LoadFile", png));
                Assert.Equal(10, h.Current->width);
                Assert.Equal(8, h.Current->depth);
                Assert.Equal(0, (int)h.Call("LoadFile", jpg));
                Assert.Equal(6, h.Current->height);
                Assert.Equal(24, h.Current->depth);
                Assert.Equal(ImageFormat.Jpeg.Guid, new Bitmap(jpg).RawFormat.Guid);
            }
        }

        [Fact]
        public unsafe void SaveAsRefusesMissingImageUnknownSaverAndWrongSubFormat()
        {
            using (Harness h = new Harness())
            {
                // Without an image and for the unknown saver XYZ, the save handler only reports
                // the problem in the status label.
                h.Click("toolStripSave_Click");
                Assert.Contains("No image loaded", h.Status);
                h.Call("LoadFile", h.WriteImage("a.png", 4, 4, ImageFormat.Png));
                Format(h, "XYZ", null);
                h.Click("toolStripSave_Click");
                Assert.Contains("Unknown saver", h.Status);
                string f = Path.Combine(h.Dir, "b.png");
                // The image was loaded from a 24-bit PNG. An 8-bit palette sub-format makes
                // SaveFile return 8 with a status about the palette, and the unknown sub-format
                // Huge returns 12 and writes no file.
                Format(h, "PNG", "8 Bit Palette");
                Assert.Equal(8, (int)h.Call("SaveFile", f));
                Assert.Contains("palette", h.Status);
                Format(h, "PNG", "Huge");
                Assert.Equal(12, (int)h.Call("SaveFile", f));
                Assert.False(File.Exists(f));
            }
        }

        [Fact]
        public void BrowsingLoadsNeighboursFirstAndLast()
        {
            using (Harness h = new Harness())
            {
                // The lone image in its own folder has no neighbours; loading it again at the end
                // shows the neighbour state is cleared.
                string one = Path.Combine(h.Dir, "one");
                Directory.CreateDirectory(one);
                string single = h.WriteImage("one/x.png", 3, 3, ImageFormat.Png);
                h.Call("LoadFile", single);
                // The files are written as b, c, a, yet browsing expects a, b, c, so the order
                // does not follow creation.
                foreach (string n in new[] { "b.png", "c.png", "a.png" }) h.WriteImage(n, 3, 3, ImageFormat.Png);
                h.Call("LoadFile", Path.Combine(h.Dir, "b.png"));
                Assert.True(h.Get<Button>("buttonFullForward").Visible);
                h.Click("buttonForward_Click");
                Assert.Equal("c.png", h.Get<Label>("labelFileName").Text);
                // c is last in the folder, so no forward file remains.
                Assert.Null(h.Get<string>("fileFwd"));
                h.Click("buttonBackward_Click");
                h.Click("buttonBackward_Click");
                Assert.Equal("a.png", h.Get<Label>("labelFileName").Text);
                h.Click("buttonFullForward_Click");
                Assert.Equal("c.png", h.Get<Label>("labelFileName").Text);
                h.Click("buttonFullBackward_Click");
                Assert.Equal("a.png", h.Get<Label>("labelFileName").Text);
                // Back in the lone folder, fileLast is null and the button is hidden; running its
                // handler anyway reports that the file is not found.
                h.Call("LoadFile", single);
                Assert.Null(h.Get<string>("fileLast"));
                Assert.False(h.Get<Button>("buttonFullForward").Visible);
                h.Click("buttonFullForward_Click");
                Assert.Contains("File not found", h.Status);
            }
        }

        [Fact]
        public unsafe void ViewShowsTheImageWithTheOptionsAndClosesOnEsc()
        {
            using (Harness h = new Harness())
            {
                h.Click("toolStripView_Click");
                Assert.Contains("No image loaded", h.Status);
                h.Call("LoadFile", h.WriteImage("a.png", 60, 40, ImageFormat.Png));
                // With orientation 6 in the metadata, the View is expected to hold the 60 x 40
                // file as 40 x 60.
                Module1.SV_GetMetaData()->Orient = 6;
                h.Get<CheckBox>("checkBoxFixedSize").Checked = true;
                h.Get<CheckBox>("checkBoxBorderLess").Checked = true;
                var seen = new List<string>();
                // The hook records the image size, client width and border style, closes the
                // window through its own Esc handling and unhooks by returning false.
                WhileShown<View>(v =>
                {
                    seen.Add(v._img.Width + "x" + v._img.Height + " " + v.ClientSize.Width + " " + v.FormBorderStyle);
                    typeof(View).GetMethod("View_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, new object[] { v, new KeyEventArgs(Keys.Escape) });
                    return false;
                });
                h.Click("toolStripView_Click");
                Assert.Equal(new[] { "40x60 640 None" }, seen);
                // With auto view on, loading a file opens View by itself; this hook only records
                // that it came and closes it.
                h.Get<CheckBox>("checkBoxAutoView").Checked = true;
                WhileShown<View>(v => { seen.Add("auto"); v.Close(); return false; });
                h.Call("LoadFile", Path.Combine(h.Dir, "a.png"));
                Assert.Equal("auto", seen[1]);
            }
        }

        [Fact]
        public void DiaShowShowsTheImagesInTurnSkippingOthers()
        {
            using (Harness h = new Harness())
            {
                // The show must present a.bmp and then c.png, skipping the text file.
                h.WriteImage("c.png", 3, 3, ImageFormat.Png);
                File.WriteAllText(Path.Combine(h.Dir, "b.txt"), "no image");
                h.WriteImage("a.bmp", 3, 3, ImageFormat.Bmp);
                var seen = new List<string>();
                // The hook stays while DiaNext returns 1, so it sees every image the show
                // presents.
                WhileShown<View>(v => { seen.Add(v.Text); return v.DiaNext() == 1; });
                h.Call("DiaShow", (object)new DirectoryInfo(h.Dir).GetFiles("*"));
                Assert.Equal(new[] { "SView5 - a.bmp", "SView5 - c.png" }, seen);
                Assert.Equal("Done.", h.Status);
                File.Delete(Path.Combine(h.Dir, "a.bmp"));
                File.Delete(Path.Combine(h.Dir, "c.png"));
                // With only the text file left, the show finds no image to present.
                h.Call("DiaShow", (object)new DirectoryInfo(h.Dir).GetFiles("*"));
                Assert.Contains("No image loaded", h.Status);
            }
        }

        [Fact]
        public void PrintAfterPreviewWritesOnePdfPerPrint()
        {
            if (PrinterSettings.InstalledPrinters.Count == 0) return; // .ci/run sets up the stand-in printer
            // Finished jobs land as PDF files in HOME/PDF; counting them first lets the test wait
            // for exactly two new files.
            string pdfs = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            Directory.CreateDirectory(pdfs);
            int before = Directory.GetFiles(pdfs, "*.pdf").Length;
            using (Harness h = new Harness())
            {
                h.Call("LoadFile", h.WriteImage("a.png", 40, 40, ImageFormat.Png));
                PrintDocument doc = h.Get<PrintDocument>("printDocumentFile");
                Bitmap page = null;
                h.WhenOpen("PrintPreviewDialog", f =>
                {
                    // About half a second of pumped events lets the preview render its page before
                    // the page is read.
                    for (int k = 0; k < 10; k++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    object pc = doc.PrintController; // Mono's preview wraps its controller in a status dialog
                    FieldInfo inner = pc.GetType().GetField("underlyingController", BindingFlags.Instance | BindingFlags.NonPublic);
                    // The first preview page is copied into a new Bitmap so it stays usable after
                    // the dialog closes.
                    page = new Bitmap(((PreviewPrintController)(inner != null ? inner.GetValue(pc) : pc)).GetPreviewPageInfo()[0].Image);
                    f.Close();
                });
                h.Click("printPreviewToolStripMenuItem_Click");
                // A point one eighth into the page must be strong red with little blue, the colour
                // of the image's left half.
                Color c = page.GetPixel(page.Width / 8 + 2, page.Height / 8 + 2);
                Assert.True(c.R > 200 && c.B < 50, c.ToString());
                h.Click("printToolStripMenuItem_Click");
                h.Click("printToolStripMenuItem_Click");
                // Reflection finds PrintDocument's private PrintPage delegate field. A single
                // subscriber after one preview and two prints shows the page handler is not added
                // again on each use.
                FieldInfo ev = Array.Find(typeof(PrintDocument).GetFields(BindingFlags.Instance | BindingFlags.NonPublic), f => f.FieldType == typeof(PrintPageEventHandler));
                Assert.Single(((Delegate)ev.GetValue(doc)).GetInvocationList());
            }
            // Polls for up to 60 x 500 ms = 30 seconds, because printing finishes outside the
            // test.
            for (int i = 0; i < 60 && Directory.GetFiles(pdfs, "*.pdf").Length < before + 2; i++) System.Threading.Thread.Sleep(500);
            string[] now = Directory.GetFiles(pdfs, "*.pdf");
            Assert.Equal(before + 2, now.Length);
            // Sorting by write time puts the newest print last.
            Array.Sort(now, (x, y) => File.GetLastWriteTime(x).CompareTo(File.GetLastWriteTime(y)));
            Assert.Contains("/ImageC", File.ReadAllText(now[now.Length - 1])); // the page holds a colour image
        }

        [Fact]
        public void RecoveryReloadsTheTemporaryImageAsVirtual()
        {
            using (Harness h = new Harness())
            {
                // svtempfile names a file that does not exist yet, so recovery reports that there
                // is no temporary image.
                h.Set("svtempfile", Path.Combine(h.Dir, "tmp.png"));
                h.Click("recoveryToolStripMenuItem_Click");
                Assert.Contains("no temporary image", h.Status);
                h.WriteImage("tmp.png", 5, 3, ImageFormat.Png);
                // The hook passes over Main and answers the first other form with Yes.
                WhileShown<Form>(f => { if (f is Main) return true; f.DialogResult = DialogResult.Yes; return false; });
                h.Click("recoveryToolStripMenuItem_Click");
                Assert.Equal("5 x 3 x 24", h.Get<Label>("labelFileInfo").Text);
                Assert.Equal(1, h.Get<int>("is_virtual"));
            }
        }

        [Fact]
        public unsafe void MetaLoadShowsOrHidesTheMetadataButton()
        {
            using (Harness h = new Harness())
            {
                h.Call("LoadFile", h.WriteImage("a.png", 3, 3, ImageFormat.Png));
                // An orientation is put into the metadata; clearing Meta load then hides the
                // metadata button and setting it shows the button again.
                Module1.SV_GetMetaData()->Orient = 3;
                CheckBox box = h.Get<CheckBox>("checkBoxMetaLoad");
                box.Checked = false;
                Assert.False(h.Get<Button>("buttonMeta").Visible);
                box.Checked = true;
                Assert.True(h.Get<Button>("buttonMeta").Visible);
            }
        }
    }
}
