/*
 * Checks the filter and repair handlers on tiny images with known pixels. Img allocates a black
 * buffer, can set one white pixel at (2,2), and makes the buffer the current image. Px then reads
 * one channel of the result through the Harness at 3 bytes per pixel.
 */
using System.Windows.Forms;
using Xunit;

namespace SView5.Tests
{
    public class FilterTests
    {
        /// <summary>A black w x h image of the depth as the current image; with dot, one white pixel at 2,2.</summary>
        internal static unsafe SV_GfxBuffer* Img(int w, int h, int depth, bool dot)
        {
            SV_GfxBuffer* b = Module1.SV_AllocGfxBuffer(w, h, depth);
            // Pixel (2,2) starts 6 bytes into row 2, so k = 0, 1, 2 sets its three channels to
            // 255.
            if (dot) for (int k = 0; k < 3; k++) b->data[2 * b->bytesperline + 6 + k] = 255;
            Module1.SV_SetGfxBuffer(b);
            return b;
        }

        /// <summary>
        /// Px(h, 3, 2) reads byte 2 * bytesperline + 9.
        /// </summary>
        internal static unsafe int Px(Harness h, int x, int y, int k = 0) { return h.Current->data[y * h.Current->bytesperline + x * 3 + k]; }

        [Fact]
        public unsafe void ConvolveSmoothsAndMedianTakesMinimumOrMaximum()
        {
            using (Harness h = new Harness())
            {
                Img(5, 5, 24, true);
                h.Click("convolve3x3ToolStripMenuItem_Click");
                // The expected values are roughly a quarter, an eighth and a sixteenth of 255 at
                // the dot, its side neighbour and its diagonal neighbour; (0,0), two pixels away,
                // stays black.
                Assert.Equal(new[] { 64, 32, 16, 0 }, new[] { Px(h, 2, 2), Px(h, 3, 2), Px(h, 3, 3), Px(h, 0, 0) });
                Assert.Equal("Done.", h.Status);
                Img(5, 5, 24, true);
                // Lower removes the isolated dot, while upper spreads it to its diagonal
                // neighbours and leaves (0,0) black.
                h.Click("lowerToolStripMenuItem_Click");
                Assert.Equal(0, Px(h, 2, 2));
                Img(5, 5, 24, true);
                h.Click("upperToolStripMenuItem_Click");
                Assert.Equal(new[] { 255, 255, 0 }, new[] { Px(h, 1, 1), Px(h, 3, 3), Px(h, 0, 0) });
            }
        }

        [Fact]
        public unsafe void SobelFindsEdgesByDirectionAndEmbossRaisesOnGrey()
        {
            using (Harness h = new Harness())
            {
                Img(5, 5, 24, true);
                h.Click("sobelHorizToolStripMenuItem_Click");
                // The horizontal Sobel marks the pixels above and below the dot; the vertical one
                // marks those to the left and right.
                Assert.Equal(new[] { 255, 255, 0, 0 }, new[] { Px(h, 2, 1), Px(h, 2, 3), Px(h, 1, 2), Px(h, 3, 2) });
                Img(5, 5, 24, true);
                h.Click("sobelVertToolStripMenuItem_Click");
                Assert.Equal(new[] { 0, 0, 255, 255 }, new[] { Px(h, 2, 1), Px(h, 2, 3), Px(h, 1, 2), Px(h, 3, 2) });
                Img(5, 5, 24, true);
                h.Click("mediumToolStripMenuItem_Click");
                // A flat background becomes mid grey 128, and the dot shows as 255 on one diagonal
                // side and 0 on the other.
                Assert.Equal(new[] { 128, 255, 0 }, new[] { Px(h, 0, 4), Px(h, 1, 1), Px(h, 3, 3) });
            }
        }

        [Fact]
        public unsafe void RepairToolsChangeTheBytes()
        {
            using (Harness h = new Harness())
            {
                SV_GfxBuffer* b = Img(2, 1, 24, false);
                // 0xAB has two different nibbles, so the swap is visible; RGB/BGR then exchanges
                // the first and third bytes.
                b->data[0] = 0xAB; b->data[1] = 2; b->data[2] = 3;
                h.Click("swapToolStripMenuItem_Click");
                Assert.Equal(new[] { 0xBA, 0x20, 0x30 }, new[] { Px(h, 0, 0, 0), Px(h, 0, 0, 1), Px(h, 0, 0, 2) });
                h.Click("rGBBGRToolStripMenuItem_Click");
                Assert.Equal(new[] { 0x30, 0x20, 0xBA }, new[] { Px(h, 0, 0, 0), Px(h, 0, 0, 1), Px(h, 0, 0, 2) });
                // With automatic conversion off, the endian swap refuses 24-bit data. On a 48-bit
                // pixel, the second 16-bit channel 0x1234 becomes 0x3412.
                h.Get<CheckBox>("checkBoxAutoConv").Checked = false;
                h.Click("endianSwapToolStripMenuItem_Click");
                Assert.Contains("cannot work on this colour depth", h.Status);
                b = Img(1, 1, 48, false);
                ((ushort*)b->data)[1] = 0x1234;
                h.Click("endianSwapToolStripMenuItem_Click");
                Assert.Equal(0x3412, ((ushort*)h.Current->data)[1]);
                // A 1 x 1 x 1 handle again counts as no image.
                Module1.SV_ResetHandle(1, 1, 1);
                h.Click("sharpenToolStripMenuItem_Click");
                Assert.Equal("Error: No image loaded.", h.Status);
            }
        }
    }
}
