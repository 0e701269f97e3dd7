// Stand-in for the native SView image library (svlib): its image effects (text, figures, paint,
// watermark, mosaic, tiling, wax and water paint, ghost, scatter, slicing) and the HDR tablet that
// merges the layer slots. See ../shared/DESIGN.md.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;

namespace SView5
{
    public static unsafe partial class Module1
    {
        static float[] ColorOf(int rgb) { return new float[] { (rgb >> 16 & 255) / 255f, (rgb >> 8 & 255) / 255f, (rgb & 255) / 255f }; }

        /// <summary>Draws with white into a black mask the size of b and blends colour rgb (0xRRGGBB)
        /// into the image where the mask is lit, at opacity (0..1).</summary>
        static uint DrawBlend(SV_GfxBuffer* b, int rgb, float opacity, Action<Graphics> draw)
        {
            float[] p = Planes(b);
            if (p == null) return 7;
            float[] col = ColorOf(rgb);
            using (Bitmap m = new Bitmap(b->width, b->height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(m))
                {
                    g.Clear(Color.Black);
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.TextRenderingHint = TextRenderingHint.AntiAlias;
                    draw(g);
                }
                BitmapData bd = m.LockBits(new Rectangle(0, 0, b->width, b->height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                for (int y = 0, i = 0; y < b->height; y++)
                    for (int x = 0; x < b->width; x++)
                    {
                        float a = ((byte*)bd.Scan0)[y * bd.Stride + x * 3 + 1] / 255f * opacity;
                        for (int k = 0; k < 3; k++, i++) p[i] = p[i] * (1 - a) + col[k] * a;
                    }
                m.UnlockBits(bd);
            }
            SetPlanes(b, p);
            return 0;
        }

        [SVOp(60, "AddText", Info = "Draws a text: values x, y, size (pixels), colour 0xRRGGBB; the text.", Flags = 2)]
        static uint OpAddText(SV_GfxBuffer* b, SVConfig* c)
        {
            if (c == null || c->Text == null || c->Text[0] == 0 || Value(c, 2, 0) < 1) return 12;
            string t = _chartostring(c->Text);
            return DrawBlend(b, Value(c, 3, 0), 1, delegate(Graphics g)
            {
                using (Font f = new Font(FontFamily.GenericSansSerif, Value(c, 2, 0), GraphicsUnit.Pixel)) g.DrawString(t, f, Brushes.White, Value(c, 0, 0), Value(c, 1, 0));
            });
        }

        [SVOp(61, "AddFigure", Info = "Draws a figure (0 rectangle, 1 ellipse, 2 line) in the box x, y, width, height; colour 0xRRGGBB.", Flags = 2)]
        static uint OpAddFigure(SV_GfxBuffer* b, SVConfig* c)
        {
            int kind = Value(c, 0, 0), x = Value(c, 1, 0), y = Value(c, 2, 0), w = Value(c, 3, 0), h = Value(c, 4, 0);
            if (kind < 0 || kind > 2 || w < 0 || h < 0) return 12;
            return DrawBlend(b, Value(c, 5, 0), 1, delegate(Graphics g)
            {
                using (Pen pen = new Pen(Color.White, Math.Max(2, Math.Min(b->width, b->height) / 100)))
                {
                    if (kind == 0) g.DrawRectangle(pen, x, y, w, h);
                    else if (kind == 1) g.DrawEllipse(pen, x, y, w, h);
                    else g.DrawLine(pen, x, y, x + w, y + h);
                }
            });
        }

        [SVOp(62, "Paint", Info = "Fills the image with a colour 0xRRGGBB.", Flags = 2)]
        static uint OpPaint(SV_GfxBuffer* b, SVConfig* c)
        {
            float[] p = Planes(b), col = ColorOf(Value(c, 0, 0));
            if (p == null) return 7;
            for (int i = 0; i < p.Length; i++) p[i] = col[i % 3];
            SetPlanes(b, p);
            return 0;
        }

        [SVOp(64, "Watermark", Info = "Draws the text large and half transparent across the image.", Flags = 2)]
        static uint OpWatermark(SV_GfxBuffer* b, SVConfig* c)
        {
            if (c == null || c->Text == null || c->Text[0] == 0) return 12;
            string t = _chartostring(c->Text);
            int w = b->width, h = b->height;
            return DrawBlend(b, 0xFFFFFF, 0.5f, delegate(Graphics g)
            {
                SizeF s;
                using (Font f = new Font(FontFamily.GenericSansSerif, 100, GraphicsUnit.Pixel)) s = g.MeasureString(t, f);
                float size = Math.Max(1, Math.Min(100 * 0.9f * w / s.Width, 100 * 0.9f * h / s.Height));
                using (Font f = new Font(FontFamily.GenericSansSerif, size, GraphicsUnit.Pixel))
                {
                    s = g.MeasureString(t, f);
                    g.DrawString(t, f, Brushes.White, (w - s.Width) / 2, (h - s.Height) / 2);
                }
            });
        }

        [SVOp(65, "Mosaic", Info = "Blocks of the size given in their average colour.", Flags = 2)]
        static uint OpMosaic(SV_GfxBuffer* b, SVConfig* c)
        {
            int n = Value(c, 0, 8), w = b->width, h = b->height;
            if (n < 1) return 12;
            float[] p = Planes(b);
            if (p == null) return 7;
            for (int by = 0; by < h; by += n)
                for (int bx = 0; bx < w; bx += n)
                    for (int k = 0; k < 3; k++)
                    {
                        float s = 0;
                        int ey = Math.Min(h, by + n), ex = Math.Min(w, bx + n);
                        for (int y = by; y < ey; y++) for (int x = bx; x < ex; x++) s += p[(y * w + x) * 3 + k];
                        s /= (ey - by) * (ex - bx);
                        for (int y = by; y < ey; y++) for (int x = bx; x < ex; x++) p[(y * w + x) * 3 + k] = s;
                    }
            SetPlanes(b, p);
            return 0;
        }

        /// <summary>Builds the image anew from pixels (and alpha) of b: pixel x,y takes the source
        /// pixel from(x, y) gives.</summary>
        static void Remap(SV_GfxBuffer* b, Func<int, int, Point> from)
        {
            SV_GfxBuffer* n = SV_CopyGfxBuffer(b);
            int bpp = BytesPerPixel(b->depth);
            for (int y = 0; y < b->height; y++)
                for (int x = 0; x < b->width; x++)
                {
                    Point s = from(x, y);
                    byte* d = b->data + y * b->bytesperline + x * bpp, q = n->data + s.Y * n->bytesperline + s.X * bpp;
                    for (int k = 0; k < bpp; k++) d[k] = q[k];
                    if (b->alpha != null) b->alpha[y * b->width + x] = n->alpha[s.Y * b->width + s.X];
                }
            SV_FreeGfxBuffer(n);
        }

        [SVOp(66, "Tiling", Info = "The image repeated n x m times within its own size.")]
        static uint OpTiling(SV_GfxBuffer* b, SVConfig* c)
        {
            int n = Value(c, 0, 2), m = Value(c, 1, 2), w = b->width, h = b->height;
            if (n < 1 || m < 1 || n > w || m > h) return 12;
            Remap(b, (x, y) => new Point((int)((long)x * n % w), (int)((long)y * m % h)));
            return 0;
        }

        /// <summary>The pyramid smoothing of the planes p (size x size).</summary>
        static float[] Smooth(float[] p, int w, int h, int size)
        {
            float sum;
            float[] k = Pyramid(size, out sum);
            return Convolve(p, w, h, k, size, sum, 0);
        }

        static float Lum(float[] p, int i) { return 0.299f * p[i] + 0.587f * p[i + 1] + 0.114f * p[i + 2]; }

        [SVOp(67, "WaxPaint", Info = "Smoothed colours with raised edges.", Flags = 2)]
        static uint OpWax(SV_GfxBuffer* b, SVConfig* c)
        {
            float[] p = Planes(b);
            if (p == null) return 7;
            p = Smooth(p, b->width, b->height, 5);
            float[] e = Convolve(p, b->width, b->height, new float[] { -1, -1, 0, -1, 0, 1, 0, 1, 1 }, 3, 1, 0);
            for (int i = 0; i < p.Length; i += 3)
            {
                float r = Lum(e, i) / 2;
                for (int k = 0; k < 3; k++) p[i + k] += r;
            }
            SetPlanes(b, p);
            return 0;
        }

        [SVOp(68, "WaterPaint", Info = "A soft blur with darkened edges.", Flags = 2)]
        static uint OpWater(SV_GfxBuffer* b, SVConfig* c)
        {
            float[] p = Planes(b);
            if (p == null) return 7;
            p = Smooth(p, b->width, b->height, 7);
            float[] e = Convolve(p, b->width, b->height, new float[] { -1, -1, -1, -1, 8, -1, -1, -1, -1 }, 3, 1, 0);
            for (int i = 0; i < p.Length; i += 3)
            {
                float d = 1 - Math.Min(1, 4 * Math.Abs(Lum(e, i)));
                for (int k = 0; k < 3; k++) p[i + k] *= d;
            }
            SetPlanes(b, p);
            return 0;
        }

        [SVOp(69, "Ghost", Info = "Adds a shifted half-strength copy of the image in one channel (0 red, 1 green, 2 blue).", Flags = 2)]
        static uint OpGhost(SV_GfxBuffer* b, SVConfig* c)
        {
            int ch = Value(c, 0, 0), w = b->width, h = b->height, dx = Math.Max(1, w / 16), dy = Math.Max(1, h / 16);
            if (ch < 0 || ch > 2) return 12;
            float[] p = Planes(b);
            if (p == null) return 7;
            for (int y = h - 1; y >= dy; y--)
                for (int x = w - 1; x >= dx; x--) p[(y * w + x) * 3 + ch] += p[((y - dy) * w + x - dx) * 3 + ch] / 2;
            SetPlanes(b, p);
            return 0;
        }

        [SVOp(70, "Scatter", Info = "Moves each pixel a random distance of up to width/factor (axis 0) or height/factor (axis 1).")]
        static uint OpScatter(SV_GfxBuffer* b, SVConfig* c)
        {
            int axis = Value(c, 0, 0), f = Value(c, 1, 8), w = b->width, h = b->height;
            if (axis < 0 || axis > 1 || f < 1) return 12;
            int d = (axis == 0 ? w : h) / f;
            Random r = new Random();
            Remap(b, (x, y) => axis == 0 ? new Point(Math.Min(w - 1, Math.Max(0, x + r.Next(-d, d + 1))), y)
                : new Point(x, Math.Min(h - 1, Math.Max(0, y + r.Next(-d, d + 1)))));
            return 0;
        }

        [SVOp(71, "Slicing", Info = "Horizontal slices shifted alternately left and right.")]
        static uint OpSlicing(SV_GfxBuffer* b, SVConfig* c)
        {
            int w = b->width, sh = Math.Max(1, b->height / 16), s = Math.Max(1, w / 32);
            Remap(b, (x, y) => new Point(((x + ((y / sh) % 2 == 0 ? s : -s)) % w + w) % w, y));
            return 0;
        }

        /// <summary>How much a sample counts: most in the middle of the range, little near black or white.</summary>
        static double Exposed(double v) { return Math.Max(0.001, 1 - Math.Abs(2 * v - 1)); }

        [SVOp(72, "HDR Tablet", Info = "Merges the non-empty layer slots (same size, different exposures) into one 96-bit image; values: the reference slot, 1 when the current slot holds only a copy of it (left out).", Flags = 1)]
        static uint OpHDR(SV_GfxBuffer* b, SVConfig* c)
        {
            System.Collections.Generic.List<IntPtr> l = new System.Collections.Generic.List<IntPtr>();
            int rf = 0;
            for (int i = 0; i < LAYERS; i++)
                if (slots[i] != null && (i != cur_slot || Value(c, 1, 0) == 0))
                {
                    if (i == Value(c, 0, -1)) rf = l.Count;
                    l.Add((IntPtr)slots[i]);
                }
            if (l.Count < 2) return 21;
            SV_GfxBuffer* r = (SV_GfxBuffer*)l[rf];
            int w = r->width, h = r->height, n = l.Count;
            foreach (IntPtr q in l) if (((SV_GfxBuffer*)q)->width != w || ((SV_GfxBuffer*)q)->height != h) return 14;
            double[,] v = new double[n, w * h * 3];
            for (int k = 0; k < n; k++)
                for (int y = 0, i = 0; y < h; y++)
                    for (int x = 0; x < w; x++, i += 3) GetRGBF((SV_GfxBuffer*)l[k], x, y, out v[k, i], out v[k, i + 1], out v[k, i + 2]);
            // Each layer's exposure relative to the reference, from the samples well exposed in both.
            double[] e = new double[n];
            for (int k = 0; k < n; k++)
            {
                double sk = 0, sr = 0;
                for (int i = 0; i < w * h * 3; i++)
                    if (v[k, i] > 0.05 && v[k, i] < 0.95 && v[rf, i] > 0.05 && v[rf, i] < 0.95) { sk += v[k, i]; sr += v[rf, i]; }
                e[k] = sk > 0 && sr > 0 ? sk / sr : 1;
            }
            SV_GfxBuffer* o = SV_AllocGfxBuffer(w, h, 96);
            float* d = (float*)o->data;
            for (int i = 0; i < w * h * 3; i++)
            {
                double s = 0, sw = 0;
                for (int k = 0; k < n; k++) { double wt = Exposed(v[k, i]); s += wt * v[k, i] / e[k]; sw += wt; }
                d[i] = (float)(s / sw);
            }
            o->filename = b->filename;
            b->filename = null;
            SV_SwapContent(b, o);
            SV_FreeGfxBuffer(o);
            return 0;
        }
    }
}
