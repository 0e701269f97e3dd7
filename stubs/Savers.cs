// Stand-in for the native SView image library's savers (svlib): the sub-formats each saver offers
// (SVObject.SubNum/SubNames) and how SV_Save writes the image in them through System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace SView5
{
    public static unsafe partial class Module1
    {
        // The sub-formats of each saver; the first is its default. "Auto" keeps the image's kind:
        // palette images indexed (where the format has indexed images), alpha as 32 bit where the
        // format keeps it, others 24 bit. "8 Bit Palette" needs a palette image (error 8). GIF's
        // Auto lets the encoder reduce true colour; libgdiplus writes no indexed TIFF.
        static readonly Dictionary<string, string[]> saversubs = new Dictionary<string, string[]> {
            { "BMP", new[] { "Auto", "24 Bit", "8 Bit Palette" } },
            { "PNG", new[] { "Auto", "24 Bit", "32 Bit Alpha", "8 Bit Palette" } },
            { "JPEG", new[] { "Quality 90", "Quality 75", "Quality 50", "Quality 25" } },
            { "GIF", new[] { "Auto", "8 Bit Palette" } },
            { "TIFF", new[] { "Auto", "24 Bit", "32 Bit Alpha" } } };

        /// <summary>Gives a saver of the registry its sub-format names.</summary>
        static void SetSubNames(SVObject* o, string saver)
        {
            string[] s = saversubs[saver];
            o->SubNum = s.Length;
            o->SubNames = (sbyte**)AllocVec((uint)(sizeof(sbyte*) * (s.Length + 1)), 1);
            for (int i = 0; i < s.Length; i++) o->SubNames[i] = _stringtochar(s[i]);
        }

        /// <summary>Hook for the metadata writer: SV_Save calls it after writing (flags bit 0: write
        /// the image's metadata record into the file).</summary>
        static partial void SaveMetaData(string file, uint flags);

        /// <summary>Writes b to file in format f with sub-format sub (null: the saver's default).
        /// Returns 0, 12 for a sub-format the saver lacks, 8 for a palette format of a true colour
        /// image, 5 when writing fails.</summary>
        static uint WriteImage(SV_GfxBuffer* b, string file, ImageFormat f, string sub)
        {
            string[] subs = saversubs[FormatName(f)];
            if (sub == null || sub.Length == 0) sub = subs[0];
            if (Array.IndexOf(subs, sub) < 0) return 12;
            bool alpha = (b->img_channels & 3) != 0;
            if (sub == "8 Bit Palette" && b->depth > 8) return 8;
            Bitmap bmp;
            if (sub == "8 Bit Palette" || (sub == "Auto" && b->depth <= 8 && f != ImageFormat.Tiff)) bmp = IndexedBitmap(b);
            else if (sub == "32 Bit Alpha" || (sub == "Auto" && alpha && f != ImageFormat.Bmp) || f == ImageFormat.Gif) bmp = SV_GfxBufferToBitmap(b, 1);
            else bmp = RGBBitmap(b);
            try
            {
                using (bmp)
                {
                    if (sub.StartsWith("Quality "))
                    {
                        EncoderParameters p = new EncoderParameters(1);
                        p.Param[0] = new EncoderParameter(Encoder.Quality, long.Parse(sub.Substring(8)));
                        bmp.Save(file, Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == f.Guid), p);
                    }
                    else bmp.Save(file, f);
                }
            }
            catch (Exception) { return 5; }
            return 0;
        }

        /// <summary>A palette image as an 8-bit indexed Bitmap; the transparent colour gets alpha 0.</summary>
        static Bitmap IndexedBitmap(SV_GfxBuffer* b)
        {
            Bitmap bmp = new Bitmap(b->width, b->height, PixelFormat.Format8bppIndexed);
            ColorPalette pal = bmp.Palette;
            for (int i = 0; i < pal.Entries.Length; i++)
                pal.Entries[i] = Color.FromArgb((b->img_channels & 1) != 0 && b->transcolor == i ? 0 : 255,
                    b->palette[4 * i], b->palette[4 * i + 1], b->palette[4 * i + 2]);
            bmp.Palette = pal;
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, b->width, b->height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            for (int y = 0; y < b->height; y++)
                Buffer.MemoryCopy(b->data + y * b->bytesperline, (byte*)bd.Scan0 + y * bd.Stride, b->width, b->width);
            bmp.UnlockBits(bd);
            return bmp;
        }

        /// <summary>Any image as a 24-bit Bitmap without alpha.</summary>
        static Bitmap RGBBitmap(SV_GfxBuffer* b)
        {
            Bitmap bmp = new Bitmap(b->width, b->height, PixelFormat.Format24bppRgb);
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, b->width, b->height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            for (int y = 0; y < b->height; y++)
            {
                byte* d = (byte*)bd.Scan0 + y * bd.Stride;
                for (int x = 0; x < b->width; x++, d += 3)
                {
                    int r, g, bl;
                    GetRGB(b, x, y, out r, out g, out bl);
                    d[0] = (byte)bl; d[1] = (byte)g; d[2] = (byte)r;
                }
            }
            bmp.UnlockBits(bd);
            return bmp;
        }
    }
}
