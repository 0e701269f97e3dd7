/*
 * Exercises the clipboard, area, crop, cut, undo and layer commands through a test harness on
 * small PNG images. ClipPng and ClipImage move images through the clipboard as a PNG stream. Px
 * reads one pixel with its alpha, or −1 when the buffer has none. Harness.AnswerArea sets the
 * reply for the next area dialog, four values cut off the edges, and must be called before the
 * command that opens that dialog.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SView5.Tests
{
    public class EditTests
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        static void ClipPng(Bitmap b)
        {
            // The stream goes under the format name "PNG"; with copy false it is not kept on the
            // clipboard after the process exits.
            MemoryStream ms = new MemoryStream();
            b.Save(ms, ImageFormat.Png);
            DataObject d = new DataObject();
            d.SetData("PNG", true, ms);
            Clipboard.SetDataObject(d, false);
        }

        static Bitmap ClipImage()
        {
            // Reads back the stream stored under "PNG", the same format the program's copies are
            // checked in.
            return new Bitmap((MemoryStream)Clipboard.GetDataObject().GetData("PNG"));
        }

        static unsafe int[] Px(SV_GfxBuffer* b, int x, int y)
        {
            int r, g, bl;
            Module1.GetRGB(b, x, y, out r, out g, out bl);
            // Alpha is stored per pixel in rows of width bytes; −1 marks a buffer without alpha.
            return new[] { r, g, bl, b->alpha != null ? b->alpha[y * b->width + x] : -1 };
        }

        [Fact]
        public unsafe void PasteWithEachAlphaMode()
        {
            using (Harness h = new Harness())
            using (Bitmap clip = new Bitmap(2, 1, PixelFormat.Format32bppArgb))
            {
                // Two green pixels, one opaque and one at alpha 128, show how each paste mode
                // treats partial alpha.
                clip.SetPixel(0, 0, Color.FromArgb(255, 0, 255, 0));
                clip.SetPixel(1, 0, Color.FromArgb(128, 0, 255, 0));
                ClipPng(clip);
                // Pasting with no image loaded opens the clip as a new image, 2 pixels wide.
                h.Click("pasteToolStripMenuItem_Click");
                Assert.Equal(2, h.Current->width);
                string f = h.WriteImage("a.png", 4, 2, ImageFormat.Png);
                h.Call("LoadFile", f);
                // A plain paste copies the colour and leaves the base without alpha; pixel (0,1),
                // outside the clip, keeps its red.
                h.Click("pasteToolStripMenuItem_Click");
                Assert.Equal(new[] { 0, 255, 0, -1 }, Px(h.Current, 1, 0));
                Assert.Equal(new[] { 255, 0, 0, -1 }, Px(h.Current, 0, 1));
                h.Call("LoadFile", f);
                // Alpha paste gives the base an alpha channel: 128 where the clip had it and 255
                // elsewhere.
                h.Click("pasteToolStripAlphaMenuItem_Click");
                Assert.Equal(new[] { 0, 255, 0, 128 }, Px(h.Current, 1, 0));
                Assert.Equal(255, Px(h.Current, 2, 0)[3]);
                h.Call("LoadFile", f);
                // Blending mixes by the clip's alpha and keeps no alpha channel. The result fits
                // green at 128/255 over red: 255·127/255 = 127 red and 255·128/255 = 128 green.
                h.Click("pasteToolStripAlphaBlendMenuItem_Click");
                Assert.Equal(new[] { 127, 128, 0, -1 }, Px(h.Current, 1, 0));
            }
        }

        [Fact]
        public unsafe void LegacyCopyOpensFromClipboardWithoutAlphaAndEmptyClipboardClearsTheLabels()
        {
            using (Harness h = new Harness())
            {
                h.Call("LoadFile", h.WriteImage("a.png", 6, 4, ImageFormat.Png));
                // The alpha added here does not survive the legacy copy, so opening it gives
                // 24-bit pixels with no alpha.
                Module1.SV_AddAlpha(h.Current, 128);
                h.Click("copyToClipboardToolStripMenuItem_Click");
                h.Call("LoadFile", h.WriteImage("b.png", 3, 3, ImageFormat.Png));
                h.Click("openFromClipboardToolStripMenuItem_Click");
                Assert.Equal(new[] { 255, 0, 0, -1 }, Px(h.Current, 0, 3));
                Assert.Equal(new[] { 0, 0, 255, -1 }, Px(h.Current, 5, 0));
                Assert.Equal("6 x 4 x 24", h.Get<Label>("labelFileInfo").Text);
                // An image opened from the clipboard has no file, so the name label says that none
                // is loaded.
                Assert.Equal("No file loaded.", h.Get<Label>("labelFileName").Text);
                // Text instead of an image makes opening fail and resets the information label.
                Clipboard.SetText("no image");
                h.Click("openFromClipboardToolStripMenuItem_Click");
                Assert.Equal("Error loading.", h.Status);
                Assert.Equal("No picture information.", h.Get<Label>("labelFileInfo").Text);
            }
        }

        [Fact]
        public unsafe void AreaOkMarksThePartAndCancelOrNoImageLeavesNone()
        {
            using (Harness h = new Harness())
            {
                CheckBox box = h.Get<CheckBox>("checkBoxArea");
                // Checking the box with no image unchecks it again and reports why in the status
                // line.
                box.Checked = true;
                Assert.False(box.Checked);
                Assert.Contains("No image loaded", h.Status);
                h.Call("LoadFile", h.WriteImage("a.png", 6, 4, ImageFormat.Png));
                // On the 6x4 image, margins 1,1,1,1 leave a 4x2 area, as the clipboard size below
                // confirms.
                Harness.AnswerArea(1, 1, 1, 1, true);
                box.Checked = true;
                Assert.True(box.Checked);
                h.Click("copyToClipboardAlphaToolStripMenuItem_Click");
                using (Bitmap c = ClipImage())
                {
                    Assert.Equal(new Size(4, 2), c.Size);
                    Assert.Equal(Color.Blue.ToArgb(), c.GetPixel(3, 0).ToArgb());
                }
                Assert.Equal("4 x 2", h.Get<Label>("labelArea").Text);
                Assert.True(h.Get<Button>("buttonToggle").Visible);
                // The toggle switches the preview between two views: pixel (4,1) is red in one and
                // blue in the other, and a second press restores the first.
                h.Click("buttonToggle_Click");
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)h.Get<PictureBox>("pictureBoxPreview").Image).GetPixel(4, 1).ToArgb());
                h.Click("buttonToggle_Click");
                Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)h.Get<PictureBox>("pictureBoxPreview").Image).GetPixel(4, 1).ToArgb());
                // Cancelling the area dialog from the mark menu leaves no area, so the box
                // unchecks and its button hides.
                Harness.AnswerArea(0, 0, 0, 0, false);
                h.Click("markToolStripMenuItem_Click");
                Assert.False(box.Checked);
                Assert.False(h.Get<Button>("buttonArea").Visible);
            }
        }

        [Fact]
        public unsafe void CropAsksForTheAreaAndCropsToIt()
        {
            using (Harness h = new Harness())
            {
                h.Call("LoadFile", h.WriteImage("a.png", 6, 4, ImageFormat.Png));
                // Crop keeps 6−2−1 = 3 columns and 4−1−0 = 3 rows, and clears the area mark
                // afterwards.
                Harness.AnswerArea(2, 1, 1, 0, true);
                h.Click("cropToolStripMenuItem1_Click");
                Assert.Equal("3 x 3 x 24", h.Get<Label>("labelFileInfo").Text);
                Assert.Equal(new[] { 0, 0, 255, -1 }, Px(h.Current, 1, 0));
                Assert.Equal(new[] { 255, 0, 0, -1 }, Px(h.Current, 0, 2));
                Assert.False(h.Get<CheckBox>("checkBoxArea").Checked);
            }
        }

        [Fact]
        public unsafe void CutCopiesAndErasesTheAreaAndUndoBringsItBack()
        {
            using (Harness h = new Harness())
            {
                h.Click("undoToolStripMenuItem_Click");
                Assert.Contains("No image loaded", h.Status);
                h.Call("LoadFile", h.WriteImage("a.png", 6, 4, ImageFormat.Png));
                // This menu item needs a marked area and refuses without one; nothing is recorded
                // for undo, as the next check shows.
                h.Click("cutToolStripMenuItem1_Click");
                Assert.Contains("No area marked", h.Status);
                h.Click("undoToolStripMenuItem_Click");
                Assert.Contains("Nothing to undo", h.Status);
                // Margins 2,1,1,1 mark a 3x2 area whose first pixel is red.
                Harness.AnswerArea(2, 1, 1, 1, true);
                h.Get<CheckBox>("checkBoxArea").Checked = true;
                h.Click("cutToolStripMenuItem_Click");
                using (Bitmap c = ClipImage())
                {
                    Assert.Equal(new Size(3, 2), c.Size);
                    Assert.Equal(Color.Red.ToArgb(), c.GetPixel(0, 0).ToArgb());
                }
                // Cut clears the area to black at (2,1), while (2,0), outside it, keeps its red.
                Assert.Equal(new[] { 0, 0, 0, -1 }, Px(h.Current, 2, 1));
                Assert.Equal(new[] { 255, 0, 0, -1 }, Px(h.Current, 2, 0));
                // Cut inverse clears everything outside the area, including pixel (0,0).
                h.Click("cutInverseToolStripMenuItem_Click");
                Assert.Equal(new[] { 0, 0, 0, -1 }, Px(h.Current, 0, 0));
                // One undo takes back only the last step: (0,0) is red again, while the area from
                // the first cut stays black.
                h.Click("undoToolStripMenuItem_Click");
                Assert.Equal(new[] { 255, 0, 0, -1 }, Px(h.Current, 0, 0));
                Assert.Equal(new[] { 0, 0, 0, -1 }, Px(h.Current, 2, 1));
            }
        }

        [Fact]
        public unsafe void AlphaCutAndPasteRoundTrip()
        {
            using (Harness h = new Harness())
            {
                string f = Path.Combine(h.Dir, "alpha.png");
                using (Bitmap b = new Bitmap(3, 1, PixelFormat.Format32bppArgb))
                {
                    // Alpha 10, 70 and 130 over one colour; x = 2 gives the 130 checked after each
                    // paste.
                    for (int x = 0; x < 3; x++) b.SetPixel(x, 0, Color.FromArgb(60 * x + 10, 200, 100, 50));
                    b.Save(f, ImageFormat.Png);
                }
                h.Call("LoadFile", f);
                // The same cut, copy and paste cycle runs for the Image menu items and for the
                // plain ones.
                foreach (string m in new[] { "Image", "" })
                {
                    h.Click("cutAlpha" + m + "ToolStripMenuItem_Click");
                    Assert.True(h.Current->alpha == null);
                    // Copy after cut finds no alpha and fails, leaving the cut alpha on the
                    // clipboard for the paste.
                    h.Click("copyAlpha" + m + "ToolStripMenuItem_Click");
                    Assert.Contains("no alpha channel", h.Status);
                    h.Click("pasteAlpha" + m + "ToolStripMenuItem_Click");
                    Assert.Equal(new[] { 200, 100, 50, 130 }, Px(h.Current, 2, 0));
                }
            }
        }

        [Fact]
        public unsafe void EachLayerKeepsItsOwnImage()
        {
            using (Harness h = new Harness())
            {
                h.Call("LoadFile", h.WriteImage("a.png", 6, 4, ImageFormat.Png));
                // Layer 1 starts empty: no buffer and no preview.
                h.Click("Layer1_Click");
                Assert.True(h.Current == null);
                Assert.Null(h.Get<PictureBox>("pictureBoxPreview").Image);
                h.Call("LoadFile", h.WriteImage("b.png", 2, 2, ImageFormat.Png));
                h.Click("Layer0_Click");
                Assert.Equal(6, h.Current->width);
                // The active layer's button is drawn flat and the others standard.
                Assert.Equal(FlatStyle.Flat, h.Get<Button>("Layer0").FlatStyle);
                Assert.Equal(FlatStyle.Standard, h.Get<Button>("Layer1").FlatStyle);
                // Layer 1 still holds the 2x2 image loaded while it was active.
                Assert.Equal(2, Module1.SV_GetLayerBuffer(1)->width);
            }
        }
    }
}
