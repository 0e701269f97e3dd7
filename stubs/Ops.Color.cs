// Stand-in for the native SView image library (svlib): its colour operations (adjustment,
// manipulation, components), the alpha channel operations and the alpha import from an image file.
using System;
using System.Drawing;
using System.IO;

namespace SView5
{
    /// <summary>Changes one colour, each channel in 0..1.</summary>
    public delegate void SVColourFunc(ref double r, ref double g, ref double b);

    public static unsafe partial class Module1
    {
        /// <summary>Runs f on every colour of b: the palette entries of a palette image, else
        /// every pixel at its own precision.</summary>
        static uint MapColours(SV_GfxBuffer* b, SVColourFunc f)
        {
            double r, g, bl;
            if (b->depth <= 8)
            {
                for (int i = 0; i < 256; i++)
                {
                    byte* c = b->palette + 4 * i;
                    r = c[0] / 255.0; g = c[1] / 255.0; bl = c[2] / 255.0;
                    f(ref r, ref g, ref bl);
                    c[0] = (byte)Clamp8(r * 255); c[1] = (byte)Clamp8(g * 255); c[2] = (byte)Clamp8(bl * 255);
                }
                return 0;
            }
            for (int y = 0; y < b->height; y++)
                for (int x = 0; x < b->width; x++)
                {
                    GetRGBF(b, x, y, out r, out g, out bl);
                    f(ref r, ref g, ref bl);
                    byte* p = b->data + y * b->bytesperline + x * BytesPerPixel(b->depth);
                    if (b->depth == 24) { p[0] = (byte)Clamp8(r * 255); p[1] = (byte)Clamp8(g * 255); p[2] = (byte)Clamp8(bl * 255); }
                    else if (b->depth == 48) { ushort* q = (ushort*)p; q[0] = Clamp16(r); q[1] = Clamp16(g); q[2] = Clamp16(bl); }
                    else { float* q = (float*)p; q[0] = (float)Clamp1(r); q[1] = (float)Clamp1(g); q[2] = (float)Clamp1(bl); }
                }
            return 0;
        }

        static double Clamp1(double v) { return v < 0 ? 0 : v > 1 ? 1 : v; }

        static double Luma(double r, double g, double b) { return 0.299 * r + 0.587 * g + 0.114 * b; }

        /// <summary>An 8-bit grey image of b's size holding v(x, y) (0..255); b's alpha stays
        /// unless dropalpha.</summary>
        static uint ToGrey(SV_GfxBuffer* b, Func<int, int, int> v, int levels, bool dropalpha)
        {
            SV_GfxBuffer* n = SV_AllocGfxBuffer(b->width, b->height, 8);
            n->palnum = levels;
            for (int i = 0; i < levels; i++)
            {
                byte* c = n->palette + 4 * i;
                c[0] = c[1] = c[2] = (byte)(levels == 1 ? 0 : Clamp8(i * 255.0 / (levels - 1)));
                c[3] = 255;
            }
            for (int y = 0; y < b->height; y++)
                for (int x = 0; x < b->width; x++)
                    n->data[y * n->bytesperline + x] = (byte)(levels == 256 ? v(x, y) : Clamp8(v(x, y) * (levels - 1) / 255.0));
            if (dropalpha) SV_FreeAlpha(b);
            MoveExtras(b, n);
            SV_SwapContent(b, n);
            SV_FreeGfxBuffer(n);
            return 0;
        }


        // ---- Color Adjustment ----
        [SVOp(30, "Brightness", Info = "Adds an amount in percent (-100..100) to each channel.")]
        static uint OpBrightness(SV_GfxBuffer* b, SVConfig* c)
        {
            double d = Value(c, 0, 0) / 100.0;
            return MapColours(b, (ref double r, ref double g, ref double bl) => { r += d; g += d; bl += d; });
        }

        [SVOp(31, "Contrast", Info = "Spreads (1..100) or narrows (-100..-1) each channel around its middle, in percent.")]
        static uint OpContrast(SV_GfxBuffer* b, SVConfig* c)
        {
            int p = Value(c, 0, 0);
            double k = p < 0 ? (100 + p) / 100.0 : 100.0 / Math.Max(1, 100 - p);
            return MapColours(b, (ref double r, ref double g, ref double bl) =>
                { r = (r - 0.5) * k + 0.5; g = (g - 0.5) * k + 0.5; bl = (bl - 0.5) * k + 0.5; });
        }

        [SVOp(32, "Gamma", Info = "Gamma correction by a factor in hundredths (100 leaves the image).")]
        static uint OpGamma(SV_GfxBuffer* b, SVConfig* c)
        {
            int gm = Value(c, 0, 100);
            if (gm <= 0) return 12;
            double e = 100.0 / gm;
            return MapColours(b, (ref double r, ref double g, ref double bl) =>
                { r = Math.Pow(Clamp1(r), e); g = Math.Pow(Clamp1(g), e); bl = Math.Pow(Clamp1(bl), e); });
        }

        // ---- Color Manipulation ----
        [SVOp(33, "Convert to Greyscale", Info = "Greys by luminance (0) or by the channel average (1).")]
        static uint OpGreyscale(SV_GfxBuffer* b, SVConfig* c)
        {
            bool avg = Value(c, 0, 0) == 1;
            return MapColours(b, (ref double r, ref double g, ref double bl) =>
                { r = g = bl = avg ? (r + g + bl) / 3 : Luma(r, g, bl); });
        }

        [SVOp(34, "Gray Tablet", Info = "Reduces the image to an 8-bit image of 2..256 grey levels.")]
        static uint OpGrayTablet(SV_GfxBuffer* b, SVConfig* c)
        {
            int n = Value(c, 0, 16);
            if (n < 2 || n > 256) return 12;
            return ToGrey(b, (x, y) => { double r, g, bl; GetRGBF(b, x, y, out r, out g, out bl); return Clamp8(Luma(r, g, bl) * 255); }, n, false);
        }

        [SVOp(35, "Convert to Antique", Info = "Sepia tone.")]
        static uint OpAntique(SV_GfxBuffer* b, SVConfig* c)
        {
            return MapColours(b, (ref double r, ref double g, ref double bl) =>
            {
                double r0 = r, g0 = g, b0 = bl;
                r = 0.393 * r0 + 0.769 * g0 + 0.189 * b0;
                g = 0.349 * r0 + 0.686 * g0 + 0.168 * b0;
                bl = 0.272 * r0 + 0.534 * g0 + 0.131 * b0;
            });
        }

        [SVOp(36, "Red Eye Fix", Info = "Where red is more than 1.5 times green and blue, red drops to their mean.")]
        static uint OpRedEye(SV_GfxBuffer* b, SVConfig* c)
        {
            return MapColours(b, (ref double r, ref double g, ref double bl) => { if (r > 1.5 * Math.Max(g, bl)) r = (g + bl) / 2; });
        }

        [SVOp(37, "Complement", Info = "Each channel becomes its maximum minus itself.")]
        static uint OpComplement(SV_GfxBuffer* b, SVConfig* c)
        {
            return MapColours(b, (ref double r, ref double g, ref double bl) => { r = 1 - r; g = 1 - g; bl = 1 - bl; });
        }

        /// <summary>Adding 1-max-min to each channel turns the lightness L into 1-L and keeps hue
        /// and saturation.</summary>
        [SVOp(38, "Negate", Info = "Inverts the brightness and keeps the hue.")]
        static uint OpNegate(SV_GfxBuffer* b, SVConfig* c)
        {
            return MapColours(b, (ref double r, ref double g, ref double bl) =>
            {
                double d = 1 - Math.Max(r, Math.Max(g, bl)) - Math.Min(r, Math.Min(g, bl));
                r += d; g += d; bl += d;
            });
        }

        /// <summary>v*257 is v in both bytes of a 16-bit channel, so 8-bit channels (and palette
        /// entries) XOR exactly v.</summary>
        [SVOp(39, "XOr Transformation", Info = "Each channel, or each palette entry, XOR a value 0..255.")]
        static uint OpXor(SV_GfxBuffer* b, SVConfig* c)
        {
            int v = Value(c, 0, 0);
            if (v < 0 || v > 255) return 12;
            SVColourFunc x = (ref double r, ref double g, ref double bl) =>
            {
                r = (Clamp16(r) ^ v * 257) / 65535.0; g = (Clamp16(g) ^ v * 257) / 65535.0; bl = (Clamp16(bl) ^ v * 257) / 65535.0;
            };
            return MapColours(b, x);
        }

        // ---- Color Components ----
        [SVOp(40, "Extract Channel", Info = "The image becomes an 8-bit grey image of channel 0 red, 1 green or 2 blue.")]
        static uint OpExtractChannel(SV_GfxBuffer* b, SVConfig* c)
        {
            int ch = Value(c, 0, -1);
            if (ch < 0 || ch > 2) return 12;
            return ToGrey(b, (x, y) =>
            {
                double r, g, bl;
                GetRGBF(b, x, y, out r, out g, out bl);
                return Clamp8((ch == 0 ? r : ch == 1 ? g : bl) * 255);
            }, 256, false);
        }

        [SVOp(41, "Color Cycle", Info = "New red, green and blue taken from source channels 0..2.")]
        static uint OpColorCycle(SV_GfxBuffer* b, SVConfig* c)
        {
            int s0 = Value(c, 0, 0), s1 = Value(c, 1, 1), s2 = Value(c, 2, 2);
            if ((uint)s0 > 2 || (uint)s1 > 2 || (uint)s2 > 2) return 12;
            return MapColours(b, (ref double r, ref double g, ref double bl) =>
            {
                double[] t = { r, g, bl };
                r = t[s0]; g = t[s1]; bl = t[s2];
            });
        }

        [SVOp(44, "Set Channel", Info = "Sets channel 0 red, 1 green, 2 blue or 3 alpha to a value 0..255.")]
        static uint OpSetChannel(SV_GfxBuffer* b, SVConfig* c)
        {
            int ch = Value(c, 0, -1), v = Value(c, 1, 0);
            if (ch < 0 || ch > 3 || v < 0 || v > 255) return 12;
            if (ch == 3) { SV_AddAlpha(b, (byte)v); return 0; }
            double d = v / 255.0;
            return MapColours(b, (ref double r, ref double g, ref double bl) => { if (ch == 0) r = d; else if (ch == 1) g = d; else bl = d; });
        }

        // ---- Alpha Channel ----
        /// <summary>Blends layer Value[0] over the image (top-left aligned, clipped) with opacity
        /// Value[1] percent, times that layer's own alpha where it has one.</summary>
        [SVOp(45, "Alpha Tablet", Info = "Blends another layer's image into the image (layer, opacity 0..100).", Flags = 2)]
        static uint OpAlphaTablet(SV_GfxBuffer* b, SVConfig* c)
        {
            int layer = Value(c, 0, -1), op = Value(c, 1, 100);
            if (layer < 0 || layer >= LAYERS || layer == cur_slot || op < 0 || op > 100) return 12;
            SV_GfxBuffer* o = SV_GetLayerBuffer(layer);
            if (o == null) return 21;
            if (b->depth <= 8) return 7;
            int w = Math.Min(b->width, o->width), h = Math.Min(b->height, o->height);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    double r, g, bl, r2, g2, b2;
                    double a = op / 100.0 * (o->alpha != null ? o->alpha[y * o->width + x] / 255.0 : 1);
                    GetRGBF(b, x, y, out r, out g, out bl);
                    GetRGBF(o, x, y, out r2, out g2, out b2);
                    SetRGBF(b, x, y, r + (r2 - r) * a, g + (g2 - g) * a, bl + (b2 - bl) * a);
                }
            return 0;
        }

        [SVOp(46, "Add Alpha", Info = "Adds an 8-bit alpha channel filled with a value 0..255.")]
        static uint OpAddAlpha(SV_GfxBuffer* b, SVConfig* c)
        {
            int v = Value(c, 0, 255);
            if (v < 0 || v > 255) return 12;
            SV_AddAlpha(b, (byte)v);
            return 0;
        }

        [SVOp(47, "Extract Alpha", Info = "The alpha channel becomes an 8-bit grey image.")]
        static uint OpExtractAlpha(SV_GfxBuffer* b, SVConfig* c)
        {
            if ((b->img_channels & 2) == 0) return 10;
            byte* a = b->alpha;
            int w = b->width;
            return ToGrey(b, (x, y) => a[y * w + x], 256, true);
        }

        [SVOp(48, "Invert Alpha", Info = "Each alpha value becomes 255 minus itself.")]
        static uint OpInvertAlpha(SV_GfxBuffer* b, SVConfig* c)
        {
            if ((b->img_channels & 2) == 0) return 10;
            for (int i = 0; i < b->width * b->height; i++) b->alpha[i] = (byte)(255 - b->alpha[i]);
            return 0;
        }

        [SVOp(49, "Optimize Alpha", Info = "Drops an alpha channel that is fully opaque.")]
        static uint OpOptimizeAlpha(SV_GfxBuffer* b, SVConfig* c)
        {
            if ((b->img_channels & 2) == 0) return 10;
            for (int i = 0; i < b->width * b->height; i++) if (b->alpha[i] != 255) return 0;
            SV_FreeAlpha(b);
            return 0;
        }

        /// <summary>Loads an image file into a new buffer (no slot changes). 0 or the error code
        /// of SV_Load.</summary>
        public static uint SV_LoadGfxBuffer(sbyte* name, SV_GfxBuffer** dest)
        {
            string file = _chartostring(name);
            if (!File.Exists(file)) return 2;
            try
            {
                using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(file)))
                using (Bitmap bmp = new Bitmap(ms)) *dest = SV_BitmapToGfxBuffer(bmp);
            }
            catch (IOException) { return 3; }
            catch (ArgumentException) { return 4; }
            return 0;
        }

        /// <summary>Sets b's alpha from src, top-left aligned and clipped (uncovered pixels keep
        /// their alpha, or 255 when b had none): mode 0 src's grey values, mode 1 src's alpha
        /// (10 when it has none).</summary>
        public static uint SV_SetAlphaFrom(SV_GfxBuffer* b, SV_GfxBuffer* src, int mode)
        {
            if (mode == 1 && (src->img_channels & 2) == 0) return 10;
            if ((b->img_channels & 2) == 0) SV_AddAlpha(b, 255);
            int w = Math.Min(b->width, src->width), h = Math.Min(b->height, src->height);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    double r, g, bl;
                    GetRGBF(src, x, y, out r, out g, out bl);
                    b->alpha[y * b->width + x] = mode == 1 ? src->alpha[y * src->width + x] : (byte)Clamp8(Luma(r, g, bl) * 255);
                }
            return 0;
        }
    }
}
