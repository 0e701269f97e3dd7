/*
 * Drives the program's colour management through a test harness. Each test builds a grey image
 * tagged with a gamma-1.0 ICC profile, then checks how loading, stripping, applying, exporting,
 * importing and the colorimetry dialog change the pixels, the metadata record and the buttons.
 * Profile and Tagged are the chain every test starts from: Profile writes the profile file, and
 * Tagged loads a plain grey PNG, attaches that profile and saves it. Pixel 100 read through a
 * linear profile comes out near 170 in sRGB, so 95–105 means untouched and 160–180 means
 * converted.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace SView5.Tests
{
    public class CmsTests
    {
        /// <summary>
        /// White point, then red, green and blue primaries, as x, y, Y triplets. .3127/.329 is the
        /// D65 white and the rest are the sRGB primaries, so a profile built from these differs
        /// from sRGB only in its tone curve.
        /// </summary>
        static readonly double[] SRGB = { .3127, .329, 1, .64, .33, 1, .3, .6, 1, .15, .06, 1 };

        /// <summary>An .icc file of an sRGB-primaries profile with tone-curve gamma g, built by LittleCMS.</summary>
        static unsafe string Profile(Harness h, double g)
        {
            int len;
            // The call hands back a memory handle and its length in len. The bytes are copied out
            // before FreeVec releases the handle, so the file holds its own copy.
            uint icc = Module1.SVSUP_CreateCMSProfile(g, SRGB, out len);
            byte[] b = new byte[len];
            Marshal.Copy((IntPtr)Module1.HandleToPtr(icc), b, 0, len);
            Module1.FreeVec(icc);
            // The same gamma gives the same path, so a second call overwrites the file with an
            // identical profile.
            string p = Path.Combine(h.Dir, "g" + g + ".icc");
            File.WriteAllBytes(p, b);
            return p;
        }

        /// <summary>A grey (100) PNG carrying a gamma-1.0 profile, written by the program's import and save.</summary>
        static unsafe string Tagged(Harness h, string ext)
        {
            string grey = Path.Combine(h.Dir, "grey.png"), tagged = Path.Combine(h.Dir, "tagged." + ext);
            using (Bitmap b = new Bitmap(4, 4, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.FromArgb(100, 100, 100));
                b.Save(grey, ImageFormat.Png);
            }
            // Auto colour management is off while the tagged file is made; the first test turns it
            // on itself to see the conversion.
            h.Get<CheckBox>("checkBoxAutoCM").Checked = false;
            h.Call("LoadFile", grey);
            Assert.Equal(0u, h.Call("ImportICC", Profile(h, 1.0)));
            sbyte* n = Module1._stringtochar(tagged);
            // Returns 0 on success; the saved file is what the tests reload to find the profile
            // again.
            Assert.Equal(0u, Module1.SV_Save(n, 1, null));
            Module1._freechar(n);
            return tagged;
        }

        /// <summary>
        /// Red of the first pixel of the current buffer; the image is a uniform grey, so one byte
        /// stands for every pixel.
        /// </summary>
        static unsafe int Grey(Harness h) { return h.Current->data[0]; }
        static unsafe SVOSpecialInfo* Meta { get { return Module1.SV_GetMetaData(); } }

        [Theory]
        [InlineData("png")]
        [InlineData("jpg")]
        public unsafe void LoadKeepsTheProfileOrWithCMSActiveAppliesAndStripsIt(string ext)
        {
            using (Harness h = new Harness())
            {
                string f = Tagged(h, ext);
                h.Call("LoadFile", f);
                // Right after loading, the profile is kept in the metadata record, and the info
                // and apply buttons show that one is present.
                Assert.True(Meta->icc_profile != 0);
                Assert.True(h.Get<Button>("buttonICCInfo").Visible);
                Assert.True(h.Get<Button>("buttonCMApply").Enabled);
                int stored = Grey(h);
                // With auto colour management off, the stored pixels are not converted on load and
                // stay at about 100.
                Assert.InRange(stored, 95, 105);
                // Checking the box changes only the preview: 100 read as linear gives
                // 1.055·(100/255)^(1/2.4)−0.055 ≈ 0.66, about 168, while the buffer keeps its
                // value.
                h.Get<CheckBox>("checkBoxAutoCM").Checked = true;
                using (Bitmap shown = (Bitmap)h.Get<PictureBox>("pictureBoxPreview").Image.Clone())
                    Assert.InRange(shown.GetPixel(0, 0).R, 160, 180);
                Assert.Equal(stored, Grey(h));
                // Loading again with the box checked converts the pixels themselves and drops the
                // profile, so the buttons that need one go away.
                h.Call("LoadFile", f);
                Assert.InRange(Grey(h), 160, 180);
                Assert.Equal(0u, Meta->icc_profile);
                Assert.False(h.Get<Button>("buttonICCInfo").Visible);
                Assert.False(h.Get<Button>("buttonCMStrip").Enabled);
            }
        }

        [Fact]
        public unsafe void StripRemovesTheProfileAndApplyStripConvertsThePixels()
        {
            using (Harness h = new Harness())
            {
                string f = Tagged(h, "png");
                // The menu strip removes only the profile: the pixels stay near 100 and the rest
                // of the metadata record remains.
                h.Get<ToolStripMenuItem>("stripICCPToolStripMenuItem").PerformClick();
                Assert.Equal(0u, Meta->icc_profile);
                Assert.True(Meta->CompDetails != null); // the rest of the record stays
                Assert.InRange(Grey(h), 95, 105);
                Assert.False(h.Get<Button>("buttonICCInfo").Visible);
                Assert.False(h.Get<Button>("buttonCMStrip").Enabled);
                // A second strip finds no profile and reports that in the status line.
                h.Click("stripColorSpaceInformationToolStripMenuItem_Click");
                Assert.Contains("No colour profile", h.Status);
                h.Call("LoadFile", f);
                // Apply-and-strip on a fresh load converts first (to about 170), then removes the
                // profile, and counts as a change to the image.
                h.Click("stripMetaApplyColorSpaceToolStripMenuItem_Click");
                Assert.InRange(Grey(h), 160, 180);
                Assert.Equal(0u, Meta->icc_profile);
                Assert.Equal(1, h.Get<int>("modified"));
            }
        }

        [Fact]
        public unsafe void UnreadableProfileIsRefusedOnImportAndGivesAnErrorOnApply()
        {
            using (Harness h = new Harness())
            {
                Tagged(h, "png");
                string bad = Path.Combine(h.Dir, "bad.icc");
                File.WriteAllText(bad, "no profile here");
                // Import checks the file and refuses text that is no profile with code 17, leaving
                // the attached profile in place.
                Assert.Equal(17u, h.Call("ImportICC", bad));
                Assert.Contains("cannot be read", h.Status);
                // Zeroing the first 40 bytes of the attached profile in memory spoils its 128-byte
                // header, so the apply step must fail with the same message and leave the grey at
                // about 100.
                byte* m = (byte*)Module1.HandleToPtr(Meta->icc_profile);
                for (int i = 0; i < 40; i++) m[i] = 0;
                h.Click("stripMetaApplyColorSpaceToolStripMenuItem_Click");
                Assert.Contains("cannot be read", h.Status);
                Assert.InRange(Grey(h), 95, 105);
            }
        }

        [Fact]
        public unsafe void ExportWritesTheProfileImportReadsIt()
        {
            using (Harness h = new Harness())
            {
                Tagged(h, "png");
                string icc = Profile(h, 1.0), back = Path.Combine(h.Dir, "back.icc");
                // Export must write the attached profile byte for byte as Profile made it.
                Assert.Equal(0u, h.Call("ExportICC", back));
                Assert.Equal(File.ReadAllBytes(icc), File.ReadAllBytes(back));
                h.Click("stripColorSpaceInformationToolStripMenuItem_Click");
                // With the profile stripped, export returns 16 and says so. Import then attaches
                // the exported file again, and its whole length becomes icc_len.
                Assert.Equal(16u, h.Call("ExportICC", back));
                Assert.Contains("No colour profile", h.Status);
                Assert.Equal(0u, h.Call("ImportICC", back));
                Assert.Equal(new FileInfo(icc).Length, (long)Meta->icc_len);
            }
        }

        [Fact]
        public unsafe void ColorSpaceInfoShowsTheProfileOrNoProfile()
        {
            using (Harness h = new Harness())
            {
                Tagged(h, "png");
                string seen = null;
                // OnIdle runs the callback once the dialog is up. It gathers each list row as
                // Name=Value; and closes the dialog so the Click call below can return.
                MetaTests.OnIdle<DialogSVColorSpace>(d =>
                {
                    ListView l = Harness.Field<ListView>(d, "listViewProfile");
                    foreach (ListViewItem i in l.Items) seen += i.Text + "=" + i.SubItems[1].Text + ";";
                    d.Close();
                });
                h.Click("colorSpaceInfoToolStripMenuItem_Click");
                Assert.Contains("Description=RGB built-in;", seen);
                Assert.Contains("Color Space=RGB;", seen);
                Assert.Contains("Device Class=mntr (Display);", seen);
                h.Click("stripColorSpaceInformationToolStripMenuItem_Click");
                // After stripping, the list holds a single row whose value says there is no
                // profile.
                MetaTests.OnIdle<DialogSVColorSpace>(d => { seen = Harness.Field<ListView>(d, "listViewProfile").Items[0].SubItems[1].Text; d.Close(); });
                h.Click("colorSpaceInfoToolStripMenuItem_Click");
                Assert.Equal("No profile.", seen);
            }
        }

        [Fact]
        public unsafe void ColorimetryConvertsByGammaOrAddsAProfile()
        {
            using (Harness h = new Harness())
            {
                Tagged(h, "png");
                h.Click("stripColorSpaceInformationToolStripMenuItem_Click");
                // The dialog's default settings, applied to the stripped image, keep the grey
                // within 98–102.
                MetaTests.OnIdle<DialogColorimetric>(d => Harness.Field<Button>(d, "buttonApply").PerformClick());
                h.Click("colorimetryGammaToolStripMenuItem_Click");
                Assert.InRange(Grey(h), 98, 102);
                // Add ICC attaches a profile instead of converting the pixels.
                MetaTests.OnIdle<DialogColorimetric>(d => Harness.Field<Button>(d, "buttonAddICC").PerformClick());
                h.Click("colorimetryGammaToolStripMenuItem_Click");
                Assert.True(Meta->icc_profile != 0);
                Assert.True(h.Get<Button>("buttonICCInfo").Visible);
                bool preview = false;
                MetaTests.OnIdle<DialogColorimetric>(d =>
                {
                    // Inverse gamma 1.0 treats the pixels as linear, so applying converts 100 to
                    // about 170 and drops the profile just added. The callback also records
                    // whether a preview was drawn.
                    Harness.Field<NumericUpDown>(d, "numInvGam").Value = 1.0m;
                    preview = Harness.Field<PictureBox>(d, "pictureBoxPreview").Image != null;
                    Harness.Field<Button>(d, "buttonApply").PerformClick();
                });
                h.Click("colorimetryGammaToolStripMenuItem_Click");
                Assert.True(preview);
                Assert.InRange(Grey(h), 160, 180);
                Assert.Equal(0u, Meta->icc_profile);
            }
        }

        [Fact]
        public unsafe void ColorimetryCanBeUndoneAndAPresetDiffersFromCustomGamma()
        {
            using (Harness h = new Harness())
            {
                Tagged(h, "png");
                h.Click("stripColorSpaceInformationToolStripMenuItem_Click");
                // Complement makes the grey 155 (255−100); before is the value undo must bring
                // back.
                h.Click("complementToolStripMenuItem_Click");
                int before = Grey(h);
                MetaTests.OnIdle<DialogColorimetric>(d => Harness.Field<Button>(d, "buttonApply").PerformClick());
                h.Click("colorimetryGammaToolStripMenuItem_Click");
                int custom = Grey(h);
                h.Click("undoToolStripMenuItem_Click");
                Assert.Equal(before, Grey(h));
                MetaTests.OnIdle<DialogColorimetric>(d =>
                {
                    // Index 4 selects a preset, whose result must differ by more than 5 from the
                    // default custom gamma on the same grey.
                    Harness.Field<ComboBox>(d, "comboBoxMode").SelectedIndex = 4; // ECI RGB (g=1.8)
                    Harness.Field<Button>(d, "buttonApply").PerformClick();
                });
                h.Click("colorimetryGammaToolStripMenuItem_Click");
                Assert.NotInRange(Grey(h), custom - 5, custom + 5);
            }
        }
    }
}
