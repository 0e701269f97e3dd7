/*
 * Drives the effect menu handlers on small synthetic images and checks where their pixels end up.
 * Ramp or FilterTests.Img puts a fresh buffer into the current layer, a handler runs through the
 * Harness, and the result is read back from Harness.Current with Bytes, Floats or Px. Answered
 * installs an idle hook for handlers that open a dialog. The HDR test also switches layers through
 * Module1, so it relies on each new Harness resetting every layer to 1 x 1.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SView5.Tests
{
    public class EffectTests
    {
        /// <summary>Runs a handler and answers each dialog it opens with OK (or Cancel): the
        /// program's dialogs through their buttons, the standard ones through DialogResult.</summary>
        static void Answered(Harness h, string handler, bool ok = true)
        {
            // The modal dialog's message loop raises Application.Idle, so this runs while h.Click
            // is still blocked inside the handler; the break limits each idle pass to one form.
            EventHandler idle = delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f != h.Win && f.Visible)
                    {
                        // A form with a private buttonOK_Click or buttonCancel_Click runs its own
                        // logic; any other form is closed by setting DialogResult.
                        MethodInfo m = f.GetType().GetMethod(ok ? "buttonOK_Click" : "buttonCancel_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (m != null) m.Invoke(f, new object[] { null, EventArgs.Empty });
                        else f.DialogResult = ok ? DialogResult.OK : DialogResult.Cancel;
                        break;
                    }
            };
            Application.Idle += idle;
            // Unhooking in finally keeps the hook from answering dialogs of later handlers, even
            // when the handler throws.
            try { h.Click(handler); } finally { Application.Idle -= idle; }
        }

        static unsafe byte[] Bytes(SV_GfxBuffer* b)
        {
            byte[] r = new byte[b->size];
            for (int i = 0; i < r.Length; i++) r[i] = b->data[i];
            return r;
        }

        /// <summary>A w x h 24-bit image whose channels count up from pixel to pixel.</summary>
        static unsafe SV_GfxBuffer* Ramp(int w, int h)
        {
            SV_GfxBuffer* b = FilterTests.Img(w, h, 24, false);
            // The byte wraps, so i = 37 gives 259, which is stored as 3; neighbouring channels
            // still differ, which lets moved pixels be told apart.
            for (int i = 0; i < b->size; i++) b->data[i] = (byte)(i * 7);
            return b;
        }

        [Fact]
        public unsafe void AddTextDrawsInItsBoxAndCancelChangesNothing()
        {
            using (Harness h = new Harness())
            {
                FilterTests.Img(60, 40, 24, false);
                Answered(h, "addTextToolStripMenuItem_Click");
                Assert.Equal("Done.", h.Status);
                int lit = 0;
                // Any lit pixel outside the top-left 40 x 12 area fails at once, and more than
                // five lit pixels show that text was drawn.
                for (int y = 0; y < 40; y++) for (int x = 0; x < 60; x++) if (FilterTests.Px(h, x, y) > 0) { lit++; Assert.True(x < 40 && y < 12); }
                Assert.True(lit > 5);
                // Cancel is checked on the image that already holds text, so an unchanged byte
                // copy shows the Cancel path leaves the buffer alone.
                byte[] before = Bytes(h.Current);
                Answered(h, "addTextToolStripMenuItem_Click", false);
                Assert.Equal(before, Bytes(h.Current));
            }
        }

        [Fact]
        public unsafe void MosaicTilingAndSlicingMovePixels()
        {
            using (Harness h = new Harness())
            {
                Ramp(4, 4);
                h.Click("toolStripMenuItemMosaic2_Click");
                // Each 2 x 2 block takes a single value, while (2,0) starts the next block and
                // differs.
                Assert.Equal(new[] { Px(h, 0, 0), Px(h, 0, 0), Px(h, 0, 0) }, new[] { Px(h, 1, 0), Px(h, 0, 1), Px(h, 1, 1) });
                Assert.NotEqual(Px(h, 0, 0), Px(h, 2, 0));
                Ramp(8, 6);
                Answered(h, "tilingToolStripMenuItem_Click");
                // On 8 x 6, pixel (1,1) must repeat half a width and half a height further on,
                // while its direct neighbour differs.
                Assert.Equal(new[] { Px(h, 1, 1), Px(h, 1, 1) }, new[] { Px(h, 5, 1), Px(h, 1, 4) });
                Assert.NotEqual(Px(h, 1, 1), Px(h, 2, 1));
                // Rows are 64 * 3 = 192 bytes, so original pixel (2,0) at index 6 must land at
                // (0,0), and original (62,2) at 2 * 192 + 186 = 570 must land at (0,2).
                byte[] o = Bytes(Ramp(64, 32));
                h.Click("slicingToolStripMenuItem_Click");
                Assert.Equal(o[3 * 2], Px(h, 0, 0));
                Assert.Equal(o[2 * 64 * 3 + 62 * 3], Px(h, 0, 2));
            }
        }

        static int Px(Harness h, int x, int y) { return FilterTests.Px(h, x, y); }

        [Fact]
        public unsafe void GhostShiftsOneChannelAndScatterKeepsTheColours()
        {
            using (Harness h = new Harness())
            {
                byte[] o = Bytes(Ramp(32, 16));
                h.Click("greenToolStripMenuItem_Click");
                byte[] n = Bytes(h.Current);
                // i is pixel (5,3) and s is pixel (3,2). From the ramp, o[i + 1] = 304 * 7 mod 256
                // = 80 and o[s + 1] = 202 * 7 mod 256 = 134, so green must be 80 + 67 = 147, with
                // red and blue unchanged.
                int i = (3 * 32 + 5) * 3, s = (2 * 32 + 3) * 3;
                Assert.Equal(new[] { o[i], o[i + 2], Math.Min(255, o[i + 1] + o[s + 1] / 2) }, new[] { n[i], n[i + 2], (int)n[i + 1] });
                HashSet<int> colours = new HashSet<int>();
                // Scattering only moves pixels, so every output colour, packed as 24 bits, must
                // already be in this set; Ramp rebuilds the identical image first.
                for (int p = 0; p < o.Length; p += 3) colours.Add(o[p] << 16 | o[p + 1] << 8 | o[p + 2]);
                Ramp(32, 16);
                h.Click("toolStripMenuItemScatterX8_Click");
                n = Bytes(h.Current);
                for (int p = 0; p < n.Length; p += 3) Assert.Contains(n[p] << 16 | n[p + 1] << 8 | n[p + 2], colours);
            }
        }

        /// <summary>
        /// Reads a 96-bit buffer as three floats per pixel, with no row padding.
        /// </summary>
        static unsafe float[] Floats(SV_GfxBuffer* b)
        {
            float[] r = new float[b->width * b->height * 3];
            for (int i = 0; i < r.Length; i++) r[i] = ((float*)b->data)[i];
            return r;
        }

        [Fact]
        public unsafe void HdrNeedsTwoLayersAndFromAnEmptyLayerMergesEachLayerOnce()
        {
            using (Harness h = new Harness())
            {
                // Layer k holds the ramp scaled by (k + 1) / 3, so a byte of 210 becomes 70, 140
                // and 210.
                for (int k = 0; k < 3; k++)
                {
                    Module1.SV_SetLayer(k);
                    SV_GfxBuffer* b = Ramp(4, 4);
                    for (int i = 0; i < b->size; i++) b->data[i] = (byte)(b->data[i] * (k + 1) / 3);
                    // With only layer 0 filled, the blend is refused.
                    if (k == 0) { Answered(h, "hdrBlendToolStripMenuItem_Click"); Assert.Equal("Error: Not enough layers.", h.Status); }
                }
                // Layer 3 is still an empty 1 x 1 handle, so the blend runs from an empty layer
                // and leaves a 96-bit result there.
                Module1.SV_SetLayer(3);
                Answered(h, "hdrBlendToolStripMenuItem_Click");
                Assert.Equal(96, h.Current->depth);
                Assert.Equal("Done.", h.Status);
                float[] fromEmpty = Floats(h.Current);
                // Emptying layer 3 and starting from layer 0 must give the same floats.
                Module1.SV_ResetHandle(1, 1, 1);
                Module1.SV_SetLayer(0);
                Answered(h, "hdrBlendToolStripMenuItem_Click");
                Assert.Equal(fromEmpty, Floats(h.Current));
                // A 1 x 1 x 1 handle counts as no image, so the mosaic only reports an error.
                Module1.SV_ResetHandle(1, 1, 1);
                h.Click("toolStripMenuItemMosaic2_Click");
                Assert.Equal("Error: No image loaded.", h.Status);
            }
        }
    }
}
