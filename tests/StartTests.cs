/*
 * Loads images through LoadFile and checks the results: a valid PNG fills the current buffer with
 * its width, height and 24-bit depth and updates the info label and preview, while a text file
 * with an image extension returns error code 4, reports the format error and leaves no buffer
 * loaded.
 */
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SView5.Tests
{
    public class StartTests
    {
        [Fact]
        public unsafe void LoadFileLoadsTheImageAndShowsIt()
        {
            using (Harness h = new Harness())
            {
                string f = h.WriteImage("a.png", 6, 4, ImageFormat.Png);
                // A return of 0 means the load succeeded.
                Assert.Equal(0, (int)h.Call("LoadFile", f));
                Assert.Equal(6, h.Current->width);
                Assert.Equal(4, h.Current->height);
                Assert.Equal(24, h.Current->depth);
                Assert.Equal("6 x 4 x 24", h.Get<Label>("labelFileInfo").Text);
                Assert.NotNull(h.Get<PictureBox>("pictureBoxPreview").Image);
            }
        }

        [Fact]
        public unsafe void LoadFileOfNoImageShowsTheErrorText()
        {
            using (Harness h = new Harness())
            {
                string f = Path.Combine(h.Dir, "notes.png");
                File.WriteAllText(f, "no image");
                Assert.Equal(4, (int)h.Call("LoadFile", f));
                Assert.Contains("Unknown or unsupported file format", h.Status);
                Assert.True(h.Current == null);
            }
        }
    }
}
