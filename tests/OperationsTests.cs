/*
 * Exercises the main window's image operations on small synthetic buffers: rotation and flips,
 * resizing and borders, colour-depth conversion, palette tools, and area-limited and
 * auto-converting filters. Make installs a current image with known pixel values, so results can
 * be traced through R, G or raw data bytes. Answer feeds values to the slider dialogs that some
 * operations open. SetArea and Check prepare area mode by writing state directly instead of going
 * through the UI. Each test clicks handlers by name and asserts on h.Current, the metadata record
 * and h.Status.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using Xunit;

namespace SView5.Tests
{
    public unsafe class OperationsTests
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>A w x h image: 24 bit with pixel (x, y) = (10x, 10y, 0), or depth 8 with index
        /// x+y*w and a grey ramp palette; it becomes the current image.</summary>
        static SV_GfxBuffer* Make(int w, int h, int depth)
        {
            SV_GfxBuffer* b = Module1.SV_AllocGfxBuffer(w, h, depth);
            // Palette entries are 4 bytes wide. Setting the first three of entry i to i gives a
            // grey ramp for depths up to 8.
            for (int i = 0; i < 256 && depth <= 8; i++) { b->palette[4 * i] = b->palette[4 * i + 1] = b->palette[4 * i + 2] = (byte)i; }
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    // Rows are addressed through bytesperline rather than width times pixel size.
                    byte* p = b->data + y * b->bytesperline + x * Module1.BytesPerPixel(depth);
                    if (depth <= 8) p[0] = (byte)(x + y * w);
                    else { p[0] = (byte)(10 * x); p[1] = (byte)(10 * y); p[2] = 0; }
                }
            Module1.SV_SetGfxBuffer(b);
            return b;
        }

        /// <summary>
        /// With Make's 24-bit images, R and G read back 10x and 10y in the checks below.
        /// </summary>
        static int R(SV_GfxBuffer* b, int x, int y) { int r, g, bl; Module1.GetRGB(b, x, y, out r, out g, out bl); return r; }
        static int G(SV_GfxBuffer* b, int x, int y) { int r, g, bl; Module1.GetRGB(b, x, y, out r, out g, out bl); return g; }

        /// <summary>Answers the next DialogCPSlider dialogs with these values (null: Cancel).</summary>
        static void Answer(params int?[] values)
        {
            // One value per dialog, in order. null presses Cancel instead of OK.
            Queue<int?> q = new Queue<int?>(values);
            // A WinForms timer ticks on the UI thread, so it keeps firing while a modal slider
            // dialog runs. Each tick answers at most one visible dialog.
            Timer t = new Timer { Interval = 50 };
            t.Tick += delegate
            {
                // OpenForms is copied first, because answering a dialog can close it while the
                // loop runs.
                List<Form> forms = new List<Form>();
                foreach (Form f in Application.OpenForms) forms.Add(f);
                foreach (Form f in forms)
                {
                    DialogCPSlider d = f as DialogCPSlider;
                    if (d == null || !d.Visible) continue;
                    int? v = q.Dequeue();
                    // Stops on the last value, so no later tick dequeues from an empty queue.
                    if (q.Count == 0) t.Stop();
                    if (v != null) ((NumericUpDown)typeof(DialogCPSlider).GetField("numericUpDownCont", All).GetValue(d)).Value = v.Value;
                    typeof(DialogCPSlider).GetMethod(v != null ? "buttonOK_Click" : "buttonCancel_Click", All).Invoke(d, new object[] { d, EventArgs.Empty });
                    return;
                }
            };
            t.Start();
        }

        /// <summary>Sets Main's pointer field area (reflection cannot set pointers under Mono).</summary>
        static void SetArea(Harness h, IntPtr p)
        {
            // Owned by Main with visibility checks skipped, so the emitted stfld may write Main's
            // non-public area field.
            DynamicMethod m = new DynamicMethod("setarea", null, new[] { typeof(Main), typeof(IntPtr) }, typeof(Main), true);
            ILGenerator il = m.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0); il.Emit(OpCodes.Ldarg_1);
            il.Emit(OpCodes.Stfld, typeof(Main).GetField("area", All)); il.Emit(OpCodes.Ret);
            m.Invoke(null, new object[] { h.Win, p });
        }

        /// <summary>Checks a box without running its CheckedChanged handler.</summary>
        static void Check(Harness h, string box, bool on)
        {
            CheckBox c = h.Get<CheckBox>(box);
            // A delegate for the same method on the same window compares equal. So -= removes the
            // attached handler, and += restores it after the change.
            EventHandler e = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), h.Win, typeof(Main).GetMethod(box + "_CheckedChanged", All));
            c.CheckedChanged -= e;
            c.Checked = on;
            c.CheckedChanged += e;
        }

        [Fact]
        public void RotateFlipMirrorAndOrientation()
        {
            using (Harness h = new Harness())
            {
                Make(2, 3, 24);
                h.Click("rotDeg90ToolStripMenuItem_Click");
                Assert.Equal(3, h.Current->width);
                Assert.Equal(2, h.Current->height);
                Assert.Equal(0, R(h.Current, 2, 0) + G(h.Current, 2, 0));   // top left went to top right
                // Rotating 90 degrees moves the bottom-left pixel (0, 2), which has green 20, to
                // the top-left.
                Assert.Equal(20, G(h.Current, 0, 0));
                Assert.Equal("3 x 2 x 24", h.Get<System.Windows.Forms.Label>("labelFileInfo").Text);
                h.Click("rotDeg270ToolStripMenuItem_Click");
                h.Click("flipXLeftToRightToolStripMenuItem_Click");
                // After rotating back and flipping, (0, 0) holds the old (1, 0), which has red 10.
                Assert.Equal(10, R(h.Current, 0, 0));
                h.Click("vertLowerCopyToolStripMenuItem_Click");
                Assert.Equal(20, G(h.Current, 0, 0));
                // Rotating the 2 x 3 image by 90 through the slider gives width 3. The cancelled
                // second rotation leaves it at 3.
                Answer(90);
                h.Click("rotateFreelyToolStripMenuItem_Click");
                Assert.Equal(3, h.Current->width);
                // The cast keeps null as a single element. A bare null would bind as the params
                // array itself.
                Answer((int?)null);
                h.Click("rotateFreelyToolStripMenuItem_Click");
                Assert.Equal(3, h.Current->width);
                h.Click("fixOrientationToolStripMenuItem_Click");
                Assert.Contains("no orientation", h.Status);
                // Orientation 6 makes the fix rotate the 3 x 2 image to width 2 and reset the
                // value to 1.
                Module1.SV_GetMetaData()->Orient = 6;
                h.Click("fixOrientationToolStripMenuItem_Click");
                Assert.Equal(2, h.Current->width);
                Assert.Equal(1, Module1.SV_GetMetaData()->Orient);
            }
        }

        [Fact]
        public void SizeAndShaping()
        {
            using (Harness h = new Harness())
            {
                Make(4, 2, 24);
                h.Click("halfSizeToolStripMenuItem_Click");
                Assert.Equal(2, h.Current->width);
                // Red at (0, 0) is (0 + 10) / 2 = 5 from the two pixels merged.
                Assert.Equal(5, R(h.Current, 0, 0));
                h.Click("doubleSizeToolStripMenuItem_Click");
                Assert.Equal(4, h.Current->width);
                // Two slider answers: width 8, then height 6.
                Answer(8, 6);
                h.Click("resizeFreelyToolStripMenuItem_Click");
                Assert.Equal(8, h.Current->width);
                Assert.Equal(6, h.Current->height);
                Make(4, 2, 8);
                h.Click("toolStripMenuItemAddBorder8_Click");
                // An 8-pixel border on each side: 4 + 2*8 = 20. The border uses index 0.
                Assert.Equal(20, h.Current->width);
                Assert.Equal(0, h.Current->data[0]);
                // Auto border trims back to 4 x 2. With 4 bytes per line, data[7] is pixel (3, 1),
                // whose index is 3 + 1*4 = 7.
                h.Click("autoBorderToolStripMenuItem_Click");
                Assert.Equal(4, h.Current->width);
                Assert.Equal(2, h.Current->height);
                Assert.Equal(7, h.Current->data[7]);
            }
        }

        [Fact]
        public void ColourDepthConversions()
        {
            using (Harness h = new Harness())
            {
                Make(20, 20, 24);
                h.Click("backgroundWhiteToolStripMenuItem_Click");
                Assert.Equal(1, h.Current->depth);
                Assert.Equal(255, h.Current->palette[0]);
                Assert.Equal(1, h.Current->data[0]);
                Make(20, 20, 24);
                h.Click("bitToolStripMenuItem8_Click");   // Floyd-Steinberg 2 bit
                Assert.Equal(2, h.Current->depth);
                HashSet<byte> used = new HashSet<byte>();
                // Counts distinct values in the first 400 data bytes. Dithering must use more than
                // one value and at most four.
                for (int i = 0; i < 400; i++) used.Add(h.Current->data[i]);
                Assert.True(used.Count > 1 && used.Count <= 4);
                Make(3, 2, 24);
                h.Click("convertTo48BitToolStripMenuItem_Click");
                Assert.Equal(48, h.Current->depth);
                h.Click("convertTo24BitToolStripMenuItem_Click");
                // Converting 24 to 48 to 24 keeps the values: pixel (2, 1) is red 20, green 10.
                Assert.Equal(20, R(h.Current, 2, 1));
                Assert.Equal(10, G(h.Current, 2, 1));
                string f = h.WriteImage("ref.png", 4, 2, ImageFormat.Png);
                Make(3, 2, 24);
                h.Call("ReferencePalette", f);
                Assert.Equal(1, h.Current->depth);
                // Mapping onto the reference PNG's palette gives 1 bit, with entry 0 or entry 1
                // having first byte 255.
                Assert.Equal(255, h.Current->palette[0] | h.Current->palette[4]);
            }
        }

        [Fact]
        public void PaletteOperationsAndErrors()
        {
            using (Harness h = new Harness())
            {
                h.Click("invertColors8BitToolStripMenuItem_Click");
                Assert.Contains("No image loaded", h.Status);
                Make(2, 2, 8);
                // Forcing depth 2 and four entries leaves indices 0..3 on greys 0..3.
                Module1.SV_GetGfxBuffer()->depth = 2; Module1.SV_GetGfxBuffer()->palnum = 4;
                h.Click("invertColors8BitToolStripMenuItem_Click");
                // Inverting over four entries swaps grey 0 at (0, 0) with grey 3 at (1, 1).
                Assert.Equal(0, R(h.Current, 1, 1));
                Assert.Equal(3, R(h.Current, 0, 0));
                h.Click("increasePaletteToolStripMenuItem_Click");
                // Growing the palette adds a bit and optimising removes it, with the colour
                // unchanged.
                Assert.Equal(3, h.Current->depth);
                Assert.Equal(3, R(h.Current, 0, 0));
                h.Click("optimizePalette8BitToolStripMenuItem_Click");
                Assert.Equal(2, h.Current->depth);
                Assert.Equal(3, R(h.Current, 0, 0));
                Make(2, 2, 24);
                h.Click("invertColors8BitToolStripMenuItem_Click");
                Assert.Contains("needs a palette", h.Status);
            }
        }

        [Fact]
        public void AreaAndAutoConversion()
        {
            using (Harness h = new Harness())
            {
                SV_GfxBuffer* b = Make(4, 4, 24);
                // The area copy and areaL 2 mark the area. The flip below changes column 2 but not
                // column 0.
                SetArea(h, (IntPtr)Module1.SV_AreaCopy(b, 2, 0, 2, 4));
                h.Set("areaL", 2);
                Check(h, "checkBoxArea", true);
                h.Click("flipYTopToBottomToolStripMenuItem_Click");
                Assert.Equal(0, G(h.Current, 0, 0));
                // Inside the area the flip brings row 3, which has green 30, to the top.
                Assert.Equal(30, G(h.Current, 2, 0));
                h.Click("rotDeg90ToolStripMenuItem_Click");   // changes the size: the whole image
                // Rotation ignores the area and moves (0, 3), which has green 30, to the top-left.
                Assert.Equal(30, G(h.Current, 0, 0));
                Check(h, "checkBoxArea", false);
                Make(4, 4, 8);
                // Blur on an 8-bit image converts it to 24 bit.
                h.Click("blurToolStripMenuItem_Click");
                Assert.Equal(24, h.Current->depth);
                Make(4, 4, 8);
                h.Get<CheckBox>("checkBoxAutoConv8").Checked = true;
                h.Click("oilpaintToolStripMenuItem_Click");
                Assert.Equal(8, h.Current->depth);
                h.Get<CheckBox>("checkBoxAutoConv").Checked = false;
                // Setting Checked does not raise Click, so the handler is called directly. With
                // auto conversion off, checkBoxAutoConv8 is disabled and digipaint refuses the
                // 8-bit image.
                h.Click("checkBoxAutoConv_Click");
                Assert.False(h.Get<CheckBox>("checkBoxAutoConv8").Enabled);
                h.Click("digipaintToolStripMenuItem_Click");
                Assert.Contains("cannot work on this colour depth", h.Status);
            }
        }
    }
}
