// Stand-in for the native SView image library (svlib): its image processing filters (convolution,
// sharpen, median, edge detection, emboss, Prewitt, Sobel) and repair tools (nibbles, endian swap,
// RGB <-> BGR), with the float pixel planes the filters and effects share. See ../shared/DESIGN.md.
using System;

namespace SView5
{
    public static unsafe partial class Module1
    {
        /// <summary>Value i of a config, or def when the config has fewer values.</summary>

        /// <summary>The pixels of a true colour image as R,G,B floats (0..1) a pixel; null for
        /// palette images.</summary>
        static float[] Planes(SV_GfxBuffer* b)
        {
            if (b->depth <= 8) return null;
            float[] p = new float[b->width * b->height * 3];
            for (int y = 0, i = 0; y < b->height; y++)
                for (int x = 0; x < b->width; x++, i += 3)
                {
                    double r, g, bl;
                    GetRGBF(b, x, y, out r, out g, out bl);
                    p[i] = (float)r; p[i + 1] = (float)g; p[i + 2] = (float)bl;
                }
            return p;
        }

        /// <summary>Writes planes back at the buffer's depth (24 and 48 bit clamped to 0..1).</summary>
        static void SetPlanes(SV_GfxBuffer* b, float[] p)
        {
            int bpp = BytesPerPixel(b->depth);
            for (int y = 0, i = 0; y < b->height; y++)
            {
                byte* d = b->data + y * b->bytesperline;
                for (int x = 0; x < b->width; x++, d += bpp)
                    for (int k = 0; k < 3; k++, i++)
                    {
                        if (b->depth == 24) d[k] = (byte)Clamp8(p[i] * 255.0);
                        else if (b->depth == 48) ((ushort*)d)[k] = Clamp16(p[i]);
                        else ((float*)d)[k] = p[i];
                    }
            }
        }

        /// <summary>A size x size kernel over every channel (edges repeat the border pixels):
        /// sum(weight * pixel) / div + bias.</summary>
        static float[] Convolve(float[] p, int w, int h, float[] k, int size, float div, float bias)
        {
            float[] o = new float[p.Length];
            int r = size / 2;
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    for (int c = 0; c < 3; c++)
                    {
                        float s = 0;
                        for (int j = 0; j < size; j++)
                            for (int i = 0; i < size; i++)
                            {
                                int sx = Math.Min(w - 1, Math.Max(0, x + i - r)), sy = Math.Min(h - 1, Math.Max(0, y + j - r));
                                s += k[j * size + i] * p[(sy * w + sx) * 3 + c];
                            }
                        o[(y * w + x) * 3 + c] = s / div + bias;
                    }
            return o;
        }

        /// <summary>Runs one kernel on a true colour buffer; abs takes the magnitude of the result.</summary>
        static uint Kernel(SV_GfxBuffer* b, float[] k, int size, float div, float bias, bool abs)
        {
            float[] p = Planes(b);
            if (p == null) return 7;
            float[] o = Convolve(p, b->width, b->height, k, size, div, bias);
            if (abs) for (int i = 0; i < o.Length; i++) o[i] = Math.Abs(o[i]);
            SetPlanes(b, o);
            return 0;
        }

        /// <summary>The kernel of the Convolve operation (size 3, 5, 7 or 9; isfloat: fractional
        /// weights) with its divisor and bias (0..255), from the settings pad svp_convolve.</summary>
        public static float[] ConvolveKernel(int size, int isfloat, out float divisor, out float bias)
        {
            float sum = 0;
            float[] k = new float[size * size];
            string def = SV_GetCPString("svp_convolve", "Kernel " + size + "x" + size + (isfloat != 0 ? " Float" : ""), "");
            string[] w = def.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            // The kernel of the operation's settings; one that does not hold size*size numbers
            // gives the built-in smoothing kernel.
            for (int i = 0; w.Length == k.Length && i < k.Length; i++)
                if (!float.TryParse(w[i], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out k[i])) { w = new string[0]; break; }
            if (w.Length != k.Length) k = Pyramid(size, out sum);
            else foreach (float v in k) sum += v;
            if (isfloat != 0 && w.Length != k.Length) { for (int i = 0; i < k.Length; i++) k[i] /= sum; sum = 1; }
            divisor = SV_GetCPValue("svp_convolve", "Divisor", 0);
            if (divisor == 0) divisor = sum != 0 ? sum : 1;
            bias = SV_GetCPValue("svp_convolve", "Bias", 0);
            return k;
        }

        /// <summary>A smoothing kernel: weights rising linearly to the centre; sum their total.</summary>
        static float[] Pyramid(int size, out float sum)
        {
            float[] k = new float[size * size];
            sum = 0;
            for (int j = 0; j < size; j++)
                for (int i = 0; i < size; i++)
                    sum += k[j * size + i] = (Math.Min(i, size - 1 - i) + 1) * (Math.Min(j, size - 1 - j) + 1);
            return k;
        }

        [SVOp(50, "Convolve", Info = "Convolution with a 3x3 (integer or float), 5x5, 7x7 or 9x9 kernel, divisor and bias.", CPName = "svp_convolve", Flags = 2)]
        static uint OpConvolve(SV_GfxBuffer* b, SVConfig* c)
        {
            int size = Value(c, 0, 3);
            if (size != 3 && size != 5 && size != 7 && size != 9) return 12;
            float div, bias;
            float[] k = ConvolveKernel(size, Value(c, 1, 0), out div, out bias);
            if (div == 0) return 12;
            return Kernel(b, k, size, div, bias / 255f, false);
        }

        [SVOp(51, "Sharpen", Info = "Sharpens the image.", Flags = 2)]
        static uint OpSharpen(SV_GfxBuffer* b, SVConfig* c)
        {
            return Kernel(b, new float[] { 0, -1, 0, -1, 5, -1, 0, -1, 0 }, 3, 1, 0, false);
        }

        [SVOp(52, "Median", Info = "The 3x3 minimum (0 lower), median (1) or maximum (2 upper) of each channel.", Flags = 2)]
        static uint OpMedian(SV_GfxBuffer* b, SVConfig* c)
        {
            int mode = Value(c, 0, 1), w = b->width, h = b->height;
            if (mode < 0 || mode > 2) return 12;
            float[] p = Planes(b);
            if (p == null) return 7;
            float[] o = new float[p.Length], n = new float[9];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    for (int ch = 0; ch < 3; ch++)
                    {
                        int m = 0;
                        for (int j = -1; j <= 1; j++)
                            for (int i = -1; i <= 1; i++)
                                if (x + i >= 0 && x + i < w && y + j >= 0 && y + j < h) n[m++] = p[((y + j) * w + x + i) * 3 + ch];
                        Array.Sort(n, 0, m);
                        o[(y * w + x) * 3 + ch] = n[mode == 0 ? 0 : mode == 2 ? m - 1 : m / 2];
                    }
            SetPlanes(b, o);
            return 0;
        }

        [SVOp(53, "EdgeDetect", Info = "Edges bright on black (0), on middle grey (1) or dark on white (2).", Flags = 2)]
        static uint OpEdge(SV_GfxBuffer* b, SVConfig* c)
        {
            int mode = Value(c, 0, 1);
            if (mode < 0 || mode > 2) return 12;
            float[] p = Planes(b);
            if (p == null) return 7;
            float[] o = Convolve(p, b->width, b->height, new float[] { -1, -1, -1, -1, 8, -1, -1, -1, -1 }, 3, 1, 0);
            for (int i = 0; i < o.Length; i++) o[i] = mode == 0 ? Math.Abs(o[i]) : mode == 1 ? 0.5f + o[i] / 2 : 1 - Math.Abs(o[i]);
            SetPlanes(b, o);
            return 0;
        }

        [SVOp(54, "Emboss", Info = "Relief on middle grey, strength 1 low, 2 medium, 3 high.", Flags = 2)]
        static uint OpEmboss(SV_GfxBuffer* b, SVConfig* c)
        {
            int s = Value(c, 0, 2);
            if (s < 1 || s > 3) return 12;
            return Kernel(b, new float[] { -s, -s, 0, -s, 0, s, 0, s, s }, 3, 2, 0.5f, false);
        }

        [SVOp(55, "Prewitt", Info = "Prewitt edges: 0 horizontal, 1 vertical.", Flags = 2)]
        static uint OpPrewitt(SV_GfxBuffer* b, SVConfig* c) { return Gradient(b, Value(c, 0, 0), 1); }

        [SVOp(56, "Sobel", Info = "Sobel edges: 0 horizontal, 1 vertical.", Flags = 2)]
        static uint OpSobel(SV_GfxBuffer* b, SVConfig* c) { return Gradient(b, Value(c, 0, 0), 2); }

        /// <summary>The magnitude of a gradient: dir 0 finds horizontal edges (a change from top to
        /// bottom), 1 vertical ones; mid is the centre weight (1 Prewitt, 2 Sobel).</summary>
        static uint Gradient(SV_GfxBuffer* b, int dir, float mid)
        {
            if (dir < 0 || dir > 1) return 12;
            float[] k = dir == 0 ? new float[] { -1, -mid, -1, 0, 0, 0, 1, mid, 1 } : new float[] { -1, 0, 1, -mid, 0, mid, -1, 0, 1 };
            return Kernel(b, k, 3, 1, 0, true);
        }

        [SVOp(57, "Flip Nibbles", Info = "Every byte of the pixel data: 0 swap, 1 minus low, 2 minus high, 3 shift low, 4 shift high, 5 double low, 6 double high.")]
        static uint OpNibbles(SV_GfxBuffer* b, SVConfig* c)
        {
            int mode = Value(c, 0, 0);
            if (mode < 0 || mode > 6) return 12;
            for (int i = 0; i < b->size; i++)
            {
                int v = b->data[i], lo = v & 15, hi = v >> 4;
                switch (mode)
                {
                    case 0: v = lo << 4 | hi; break;
                    case 1: v = hi << 4 | (15 - lo); break;
                    case 2: v = (15 - hi) << 4 | lo; break;
                    case 3: v = lo << 4; break;
                    case 4: v = hi; break;
                    case 5: v = lo * 17; break;
                    default: v = hi * 17; break;
                }
                b->data[i] = (byte)v;
            }
            return 0;
        }

        [SVOp(58, "Endian Swap", Info = "Swaps the byte order of each 16-bit channel value (48 bit only).")]
        static uint OpEndian(SV_GfxBuffer* b, SVConfig* c)
        {
            if (b->depth != 48) return 7;
            ushort* q = (ushort*)b->data;
            for (int i = 0; i < b->size / 2; i++) q[i] = (ushort)(q[i] << 8 | q[i] >> 8);
            return 0;
        }

        [SVOp(59, "RGB <-> BGR", Info = "Exchanges red and blue (of the palette in palette images).")]
        static uint OpRGBBGR(SV_GfxBuffer* b, SVConfig* c)
        {
            if (b->depth <= 8)
            {
                for (int i = 0; i < 1024; i += 4) { byte t = b->palette[i]; b->palette[i] = b->palette[i + 2]; b->palette[i + 2] = t; }
                return 0;
            }
            int bpp = BytesPerPixel(b->depth), cs = bpp / 3;
            for (int y = 0; y < b->height; y++)
                for (byte* p = b->data + y * b->bytesperline, e = p + b->width * bpp; p < e; p += bpp)
                    for (int k = 0; k < cs; k++) { byte t = p[k]; p[k] = p[2 * cs + k]; p[2 * cs + k] = t; }
            return 0;
        }
    }
}
