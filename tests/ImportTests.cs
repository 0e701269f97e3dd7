using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SView5.Tests
{
    public class ImportTests
    {
        static string status;

        /// <summary>Runs the RAW wizard from the menu: picks file and format, scans, takes OK.</summary>
        static string RawImport(Harness h, string file, string format, int width)
        {
            string suggestion = null;
            status = null;
            h.WhenOpen("DialogSVORAWImport", f =>
            {
                f.GetType().GetField("_loadname").SetValue(f, file);
                Harness.Field<ComboBox>(f, "comboBoxFormat").SelectedItem = format;
                Harness.Field<NumericUpDown>(f, "numericWidth").Value = width;
                Harness.Field<Button>(f, "buttonScan").PerformClick();
                suggestion = Harness.Field<Label>(f, "labelSuggest").Text;
                Harness.Field<NumericUpDown>(f, "numericStartOffset").Value = 0;
                Harness.Field<NumericUpDown>(f, "numericHeight").Value = 9;
                status = Harness.Field<Label>(f, "labelStatus").Text;
                Harness.Field<Button>(f, "buttonScan").PerformClick();
                Harness.Field<Button>(f, "buttonOK").PerformClick();
            });
            h.Click("rAWToolStripMenuItem_Click");
            return suggestion;
        }

        [Fact]
        public unsafe void RawWizardReadsBackAFileWithAHeaderAtTheScannedStart()
        {
            using (Harness h = new Harness())
            {
                string f = Path.Combine(h.Dir, "pic.raw");
                byte[] data = new byte[10 + 4 * 3 * 3];
                for (int i = 0; i < 12; i++) { data[10 + 3 * i] = (byte)(20 * i); data[11 + 3 * i] = 7; data[12 + 3 * i] = 200; }
                File.WriteAllBytes(f, data);
                Assert.Equal("Start 10, 4 x 3", RawImport(h, f, "RGB24", 4));
                Assert.Equal(4, h.Current->width);
                Assert.Equal(3, h.Current->height);
                int r, g, b;
                Module1.GetRGB(h.Current, 1, 2, out r, out g, out b);
                Assert.Equal(new[] { 180, 7, 200 }, new[] { r, g, b });
            }
        }

        [Fact]
        public unsafe void RawExportReadsBackThroughTheWizardAndAShortFileFails()
        {
            using (Harness h = new Harness())
            {
                h.Call("LoadFile", h.WriteImage("a.png", 6, 2, ImageFormat.Png));
                string raw = Path.Combine(h.Dir, "out.raw");
                h.AnswerFileDialog(raw);
                h.Click("imageDataToolStripMenuItem1_Click");
                Assert.Equal("Raw data saved: RGB24, 6 x 2, start 0.", h.Status);
                Module1.SV_ResetHandle(1, 1, 1);
                RawImport(h, raw, "RGB24", 6);
                int r, g, b;
                Module1.GetRGB(h.Current, 5, 1, out r, out g, out b);
                Assert.Equal(new[] { 0, 0, 255 }, new[] { r, g, b });

                // 9 rows at start 0 ask for more than the file holds: the wizard says so.
                Assert.Equal("The file is too short.", status);
            }
        }

        [Fact]
        public void DcrawOnAFileThatIsNoCameraRawShowsItsMessage()
        {
            using (Harness h = new Harness())
            {
                string f = Path.Combine(h.Dir, "no.cr2");
                File.WriteAllText(f, "not a raw file");
                h.Call("LoadDcraw", f);
                Assert.StartsWith("Error:", h.Status);
                Assert.Contains("no.cr2", h.Status);
            }
        }
    
        [Fact]
        public unsafe void LosslessCropCutsTheMarkedAreaOutOfTheJpegFile()
        {
            using (Harness h = new Harness())
            {
                h.Call("LoadFile", h.WriteImage("a.png", 64, 48, ImageFormat.Png));
                Assert.False(h.Get<Button>("buttonCrop").Enabled);
                h.Call("LoadFile", h.WriteImage("a.jpg", 64, 48, ImageFormat.Jpeg));
                Assert.True(h.Get<Button>("buttonCrop").Enabled);
                h.Click("buttonCrop_Click");
                Assert.Equal("Error: No area marked.", h.Status);
                Harness.AnswerArea(16, 16, 16, 0, true);
                h.Get<CheckBox>("checkBoxArea").Checked = true;
                string outf = Path.Combine(h.Dir, "crop.jpg");
                h.AnswerFileDialog(outf);
                h.Click("buttonCrop_Click");
                Assert.Equal(32, h.Current->width);
                Assert.Equal(32, h.Current->height);
                Assert.Equal(outf, h.Get<string>("lastfile"));
            }
        }
    }
}
