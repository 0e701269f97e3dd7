/*
 * Checks the main form's information windows: image information, brightness histogram, program
 * instance info with copy to clipboard, the status log and the colour analyser. Each test either
 * loads an image or leaves none in a fresh Harness. It then registers a WhenOpen callback that
 * reads the dialog's controls and closes it, clicks the menu handler and asserts on what the
 * callback captured. Lines serves every dialog that lists its content in listBoxTags.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SView5.Tests
{
    public class InfoTests
    {
        static string[] Lines(Form f)
        {
            // Items are turned into strings, so assertions can match on text.
            return Harness.Field<ListBox>(f, "listBoxTags").Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        [Fact]
        public void GfxBufferInfoNamesSizeAndDepthAndNeedsAnImage()
        {
            using (Harness h = new Harness())
            {
                // Without an image, the menu reports an error instead of opening the dialog.
                h.Click("imageInformationToolStripMenuItem_Click");
                Assert.Equal("Error: No image loaded.", h.Status);
                h.Call("LoadFile", h.WriteImage("a.bmp", 7, 5, ImageFormat.Bmp));
                string[] lines = null;
                h.WhenOpen("DialogInstanceInfo", f => { lines = Lines(f); f.Close(); });
                h.Click("imageInformationToolStripMenuItem_Click");
                Assert.Contains(lines, l => l.StartsWith("Width:") && l.EndsWith(" 7"));
                Assert.Contains(lines, l => l.StartsWith("Depth:") && l.EndsWith(" 24"));
            }
        }

        [Fact]
        public void BrightnessHistogramWindowShowsTwoBarsForTwoColours()
        {
            using (Harness h = new Harness())
            {
                h.Call("LoadFile", h.WriteImage("a.png", 8, 8, ImageFormat.Png));
                Bitmap shown = null;
                // The shown image is copied before Close, so its pixels can still be read after
                // the window is gone.
                h.WhenOpen("View", f => { shown = new Bitmap(Harness.Field<PictureBox>(f, "pictureBoxView").Image); f.Close(); });
                h.Click("brightnessToolStripMenuItem1_Click");
                int bars = 0;
                // Counts columns whose bottom pixel has zero red and takes each as a histogram
                // bar. A two-colour image is expected to give exactly two.
                for (int x = 0; x < shown.Width; x++)
                    if (shown.GetPixel(x, shown.Height - 1).R == 0) bars++;
                Assert.Equal(2, bars);
            }
        }

        [Fact]
        public void InstanceInfoListsTheProgramFolderAndCopiesAllLines()
        {
            using (Harness h = new Harness())
            {
                string[] lines = null;
                h.WhenOpen("DialogInstanceInfo", f =>
                {
                    lines = Lines(f);
                    Harness.Field<Button>(f, "buttonCopyAllToClip").PerformClick();
                    f.Close();
                });
                h.Click("programInstanceInfoToolStripMenuItem_Click");
                Assert.Contains(lines, l => l.Contains(h.Get<string>("progdir")));
                // The clipboard holds every line followed by CR LF, joined without a separator.
                Assert.Equal(string.Join("", lines.Select(l => l + "\r\n")), Clipboard.GetText());
            }
        }

        [Fact]
        public void StatusTextsLandInTheLog()
        {
            using (Harness h = new Harness())
            {
                // The Guid makes the mark unique, so a match cannot come from an earlier log
                // entry.
                string mark = "log test " + Guid.NewGuid();
                h.Get<Label>("labelStatus").Text = mark;
                string[] lines = null;
                h.WhenOpen("DialogInstanceInfo", f => { lines = Lines(f); f.Close(); });
                h.Click("viewLogToolStripMenuItem_Click");
                Assert.Contains(lines, l => l.EndsWith(" " + mark));
            }
        }
    
        [Fact]
        public void ColorAnalyzerReportsTheClickedPixelAndNeedsAnImage()
        {
            using (Harness h = new Harness())
            {
                h.Click("colorAnalyzerToolStripMenuItem_Click");
                Assert.Equal("Error: No image loaded.", h.Status);
                h.Call("LoadFile", h.WriteImage("a.bmp", 4, 2, ImageFormat.Bmp));
                string rgb = null;
                h.WhenOpen("DialogCPColor", f =>
                {
                    PictureBox p = Harness.Field<PictureBox>(f, "pictureBoxPreview");
                    // OnMouseDown is protected on Control, so it is invoked by reflection as a
                    // left click at x = 7/8 of the preview width and y = 1. In a preview spanning
                    // the 4-pixel-wide image, that falls in the rightmost column.
                    typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(p, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.Width * 7 / 8, 1, 0) });
                    rgb = Harness.Field<Label>(f, "labelColorRGB").Text;
                    f.Close();
                });
                h.Click("colorAnalyzerToolStripMenuItem_Click");
                Assert.Equal("0, 0, 255 (#00, #00, #FF)", rgb);
            }
        }
    }
}
