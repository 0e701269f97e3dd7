/*
 * Checks the colour menu commands on tiny BMP images through a test harness, answering their modal
 * dialogs automatically. Answer queues the replies, and a timer hands each one to the next modal
 * dialog through its own controls. Load writes a one-row image, and Px reads a pixel back after
 * each command. The colours A and B give worked expectations for brightness, greyscale, antique,
 * complement, channel reorder and reset, alpha add, invert and strip, layer blending, and alpha
 * import and export.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SView5.Tests
{
    public class ColorTests
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>Answers the next modal dialogs in turn (by a timer, from its second look at a
        /// dialog: the file dialog must finish its thumbnails first), through their own controls: a number for
        /// DialogCPSlider, an index for DialogCPListView, a path for a file dialog, null Cancel.
        /// Returns the answers not used yet (Clear drops them).</summary>
        static Queue<object> Answer(params object[] answers)
        {
            Queue<object> q = new Queue<object>(answers);
            // seen records each dialog on its first tick, so a true seen.Add skips it once and
            // answering starts at the second look; done makes sure each dialog takes only one
            // answer.
            HashSet<Form> seen = new HashSet<Form>(), done = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread, so it still fires while the menu
            // handler waits inside a dialog's modal loop.
            Timer t = new Timer { Interval = 300 };
            t.Tick += delegate
            {
                // Once the queue is empty, the timer disposes itself; clearing the returned queue
                // stops it the same way on the next tick.
                if (q.Count == 0) { t.Dispose(); return; }
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!f.Modal || !f.Visible || seen.Add(f) || done.Contains(f) || q.Count == 0) continue;
                    done.Add(f);
                    object a = q.Dequeue();
                    if (f is DialogCPSlider || f is DialogCPListView)
                    {
                        if (a is int && f is DialogCPSlider) Ctl<NumericUpDown>(f, "numericUpDownCont").Value = (int)a;
                        if (a is int && f is DialogCPListView) Ctl<ListBox>(f, "listBoxCP").SelectedIndex = (int)a;
                        // The OK or Cancel handler is invoked by reflection with the form as
                        // sender, so the dialog closes as it would after a button press.
                        f.GetType().GetMethod(a == null ? "buttonCancel_Click" : "buttonOK_Click", All).Invoke(f, new object[] { f, EventArgs.Empty });
                        continue;
                    }
                    IEnumerable<Control> cs = Controls(f).ToArray();
                    // Any other form is taken for a file dialog: the path goes into its editable
                    // combo box and Open or Save is pressed, or Cancel for null.
                    if (a != null) cs.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = (string)a;
                    cs.OfType<Button>().First(b => a == null ? b.Text == "Cancel" : b.Text == "Open" || b.Text == "Save").PerformClick();
                }
            };
            t.Start();
            return q;
        }

        /// <summary>
        /// Reads a private field of the dialog by its name, such as numericUpDownCont.
        /// </summary>
        static T Ctl<T>(Form f, string name) { return (T)f.GetType().GetField(name, All).GetValue(f); }

        static IEnumerable<Control> Controls(Control c)
        {
            // Walks the control tree depth first, each control before its children.
            foreach (Control k in c.Controls) { yield return k; foreach (Control z in Controls(k)) yield return z; }
        }

        /// <summary>Loads a one-row image of these colours (BMP: no alpha) into the current slot.</summary>
        static void Load(Harness h, params Color[] px)
        {
            // A fresh name on each call keeps a second Load from overwriting a file the program
            // has just read.
            string p = Path.Combine(h.Dir, "img" + Guid.NewGuid().ToString("N") + ".bmp");
            using (Bitmap b = new Bitmap(px.Length, 1, PixelFormat.Format24bppRgb))
            {
                for (int x = 0; x < px.Length; x++) b.SetPixel(x, 0, px[x]);
                b.Save(p, ImageFormat.Bmp);
            }
            // LoadFile must return 0; otherwise the pixel checks would read the previous image.
            Assert.Equal(0, (int)h.Call("LoadFile", p));
        }

        static unsafe int[] Px(Harness h, int x)
        {
            int r, g, b;
            Module1.GetRGB(h.Current, x, 0, out r, out g, out b);
            return new[] { r, g, b };
        }

        static readonly Color A = Color.FromArgb(10, 20, 30), B = Color.FromArgb(200, 100, 50);

        [Fact]
        public void BrightnessAddsTheAskedPercent()
        {
            using (Harness h = new Harness())
            {
                Load(h, A, B);
                // 20 percent of 255 is 51, added to each channel. A (10,20,30) becomes (61,71,81)
                // and B (200,100,50) becomes (251,151,101), none reaching 255.
                Answer(20);
                h.Click("brightnessToolStripMenuItem_Click");
                Assert.Equal(new[] { 61, 71, 81 }, Px(h, 0));
                Assert.Equal(new[] { 251, 151, 101 }, Px(h, 1));
            }
        }

        [Fact]
        public void ManipulationItemsChangeThePixels()
        {
            using (Harness h = new Harness())
            {
                Load(h, A);
                // Index 0 of the greyscale list; 18 matches 0.299·10 + 0.587·20 + 0.114·30 ≈
                // 18.15.
                Answer(0);
                h.Click("convertToGreyscaleToolStripMenuItem_Click");
                Assert.Equal(new[] { 18, 18, 18 }, Px(h, 0));
                Load(h, B);
                h.Click("convertToAntiqueToolStripMenuItem_Click");
                Assert.Equal(new[] { 165, 147, 114 }, Px(h, 0));
                // Complement takes each channel from 255: (165,147,114) becomes (90,108,141).
                h.Click("complementToolStripMenuItem_Click");
                Assert.Equal(new[] { 90, 108, 141 }, Px(h, 0));
            }
        }

        [Fact]
        public unsafe void ComponentItemsExtractReorderAndSetChannels()
        {
            using (Harness h = new Harness())
            {
                Load(h, A);
                // Each channel takes the next one's value: (10,20,30) becomes (20,30,10).
                h.Click("gBRToolStripMenuItem_Click");
                Assert.Equal(new[] { 20, 30, 10 }, Px(h, 0));
                // List index 2 picks the blue channel, and the slider value 7 is written into it.
                Answer(2, 7);
                h.Click("resetChannelToolStripMenuItem_Click");
                Assert.Equal(new[] { 20, 30, 7 }, Px(h, 0));
                // Extracting green gives an 8-bit image whose grey is the green value 30.
                h.Click("extractGreenToolStripMenuItem_Click");
                Assert.Equal(8, h.Current->depth);
                Assert.Equal(new[] { 30, 30, 30 }, Px(h, 0));
            }
        }

        [Fact]
        public unsafe void AlphaIsAddedInvertedAndStripped()
        {
            using (Harness h = new Harness())
            {
                Load(h, A);
                Answer(128);
                h.Click("addAlphaToolStripMenuItem_Click");
                Assert.Equal(128, h.Current->alpha[0]);
                h.Click("invertAlphaToolStripMenuItem_Click");
                // Inversion gives 255 − 128 = 127.
                Assert.Equal(127, h.Current->alpha[0]);
                h.Click("stripAlphaToolStripMenuItem_Click");
                // Bit 2 of img_channels marks alpha; stripping clears it, so extraction then finds
                // nothing.
                Assert.Equal(0, h.Current->img_channels & 2);
                h.Click("extractAlphaToolStripMenuItem_Click");
                Assert.Contains("no alpha channel", h.Status);
            }
        }

        [Fact]
        public void AlphaTabletBlendsTheChosenLayer()
        {
            using (Harness h = new Harness())
            {
                h.Click("alphaBlendToolStripMenuItem_Click");
                Assert.Contains("No image loaded", h.Status);
                Load(h, A);
                h.Click("alphaBlendToolStripMenuItem_Click");
                // With only layer 0 filled there is nothing to blend; loading B into layer 3 gives
                // a second layer.
                Assert.Contains("Not enough layers", h.Status);
                Module1.SV_SetLayer(3);
                Load(h, B);
                Module1.SV_SetLayer(0);
                // Index 0 of the layer list and 50 percent: (10+200)/2 = 105, (20+100)/2 = 60,
                // (30+50)/2 = 40.
                Answer(0, 50);
                h.Click("alphaBlendToolStripMenuItem_Click");
                Assert.Equal(new[] { 105, 60, 40 }, Px(h, 0));
            }
        }

        [Fact]
        public unsafe void AlphaImportFromAGreyImageAndExport()
        {
            using (Harness h = new Harness())
            {
                string grey = Path.Combine(h.Dir, "grey.bmp"), outp = Path.Combine(h.Dir, "alpha.png");
                using (Bitmap b = new Bitmap(1, 1)) { b.SetPixel(0, 0, Color.FromArgb(77, 77, 77)); b.Save(grey, ImageFormat.Bmp); }
                Load(h, A, B);
                Answer(grey);
                h.Click("alphaChannelToolStripMenuItem1_Click");
                // Pixel 0 takes the grey value 77. Pixel 1 lies outside the 1x1 source and gets
                // 255, fully opaque.
                Assert.Equal(77, h.Current->alpha[0]);
                Assert.Equal(255, h.Current->alpha[1]);
                Answer(outp);
                // Export writes the alpha as a grey image, so green at (0,0) is 77, and the
                // image's own colour stays as loaded.
                h.Click("alphaChannelToolStripMenuItem2_Click");
                using (Bitmap b = new Bitmap(outp)) Assert.Equal(77, b.GetPixel(0, 0).G);
                Assert.Equal(new[] { 10, 20, 30 }, Px(h, 0));
            }
        }

        [Fact]
        public unsafe void NoImageAsksNothingAndCancelChangesNothing()
        {
            using (Harness h = new Harness())
            {
                // With no image loaded, the command only reports and opens no dialog, so the
                // answer stays queued. Clearing it keeps it from reaching a later dialog.
                Queue<object> q = Answer(50);
                h.Click("brightnessToolStripMenuItem_Click");
                Assert.Contains("No image loaded", h.Status);
                Assert.Single(q);
                q.Clear();
                Load(h, A);
                // A null answer cancels, so the pixels stay (10,20,30) and modified stays 0.
                Answer((object)null);
                h.Click("brightnessToolStripMenuItem_Click");
                Assert.Equal(new[] { 10, 20, 30 }, Px(h, 0));
                Assert.Equal(0, h.Get<int>("modified"));
            }
        }
    }
}
