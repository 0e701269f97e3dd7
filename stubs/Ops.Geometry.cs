// Stand-in for the native SView image library (svlib): the Image menu's geometry, size and shaping
// operations (rotate, flip, mirror, orientation, halve, double, scale, borders), the marked-area
// copy and paste, and which colour depths an operation takes. See ../shared/DESIGN.md.
using System;
using System.Collections.Generic;

namespace SView5
{
    public static unsafe partial class Module1
    {
        /// <summary>Maps a pixel (x, y) of the new image to a pixel index (sy*w+sx) of the old
        /// one, or -1 for the fill colour.</summary>
        delegate int PixelMap(int x, int y);

        // ---- which depths an operation takes (flags: 1 changes size, 2 needs true colour, 4 needs a palette) ----
        /// <summary>The flags of an operation, 0 for an unknown one.</summary>
        public static int SV_OperationFlags(int op)
        {
            SVOpAttribute a;
            return SV_Operations().TryGetValue(op, out a) ? a.Flags : 0;
        }

        /// <summary>0 when operation op takes an image of this depth, else the error code:
        /// 7 it needs true colour, 8 it needs a palette.</summary>
        public static uint SV_TakesDepth(int op, int depth)
        {
            int f = SV_OperationFlags(op);
            if ((f & 2) != 0 && depth <= 8) return 7;
            if ((f & 4) != 0 && depth > 8) return 8;
            return 0;
        }

        // ---- the marked area ----
        /// <summary>A copy of the part w x h at (l, t) of b, clipped to the image.</summary>
        public static SV_GfxBuffer* SV_AreaCopy(SV_GfxBuffer* b, int l, int t, int w, int h)
        {
            l = Math.Max(0, Math.Min(l, b->width - 1)); t = Math.Max(0, Math.Min(t, b->height - 1));
            w = Math.Max(1, Math.Min(w, b->width - l)); h = Math.Max(1, Math.Min(h, b->height - t));
            int bw = b->width;
            SV_GfxBuffer* n = NewLike(b, w, h);
            b->filename = n->filename; n->filename = null;
            Remap(b, n, (x, y) => (y + t) * bw + x + l);
            return n;
        }

        /// <summary>Writes part into b at (l, t). A palette image b that cannot hold part's
        /// colours (another depth or palette) becomes true colour first.</summary>
        public static void SV_AreaPaste(SV_GfxBuffer* b, SV_GfxBuffer* part, int l, int t)
        {
            bool same = b->depth == part->depth && (b->depth > 8 || Same(b->palette, part->palette, 1024));
            if (!same && b->depth <= 8) ConvertDepth(b, part->depth > 8 ? part->depth : 24);
            same = b->depth == part->depth;
            int bpp = BytesPerPixel(b->depth);
            for (int y = 0; y < part->height && y + t < b->height; y++)
                for (int x = 0; x < part->width && x + l < b->width; x++)
                {
                    byte* d = b->data + (y + t) * b->bytesperline + (x + l) * bpp;
                    if (same) Copy(part->data + y * part->bytesperline + x * bpp, d, bpp);
                    else { double r, g, bl; GetRGBF(part, x, y, out r, out g, out bl); SetRGBF(b, x + l, y + t, r, g, bl); }
                    if (b->alpha != null) b->alpha[(y + t) * b->width + x + l] = part->alpha != null ? part->alpha[y * part->width + x] : (byte)255;
                }
        }

        static bool Same(byte* a, byte* b, int n)
        {
            for (int i = 0; i < n; i++) if (a[i] != b[i]) return false;
            return true;
        }

        static void Copy(byte* s, byte* d, int n) { for (int i = 0; i < n; i++) d[i] = s[i]; }

        // ---- helpers ----
        /// <summary>An empty buffer of b's depth, palette and alpha state; b's file name moves over.</summary>
        static SV_GfxBuffer* NewLike(SV_GfxBuffer* b, int w, int h)
        {
            SV_GfxBuffer* n = SV_AllocGfxBuffer(w, h, b->depth);
            if (b->palette != null && n->palette != null) Copy(b->palette, n->palette, 1024);
            n->palnum = b->palnum;
            n->img_channels = b->img_channels & 1;
            n->transcolor = b->transcolor;
            if (b->alpha != null) SV_AddAlpha(n, 255);
            n->filename = b->filename; b->filename = null;
            return n;
        }

        /// <summary>Moves n into b and frees what b held.</summary>
        static uint Replace(SV_GfxBuffer* b, SV_GfxBuffer* n)
        {
            SV_SwapContent(b, n);
            SV_FreeGfxBuffer(n);
            return 0;
        }

        /// <summary>Fills n from b pixel by pixel through map (pixel bytes and alpha); -1 gives
        /// black (the darkest palette entry) with full alpha.</summary>
        static void Remap(SV_GfxBuffer* b, SV_GfxBuffer* n, PixelMap map)
        {
            int bpp = BytesPerPixel(b->depth), black = b->depth <= 8 ? Darkest(b) : 0;
            for (int y = 0; y < n->height; y++)
                for (int x = 0; x < n->width; x++)
                {
                    int s = map(x, y);
                    byte* d = n->data + y * n->bytesperline + x * bpp;
                    if (s < 0)
                    {
                        for (int i = 0; i < bpp; i++) d[i] = 0;
                        if (b->depth <= 8) d[0] = (byte)black;
                    }
                    else Copy(b->data + (s / b->width) * b->bytesperline + (s % b->width) * bpp, d, bpp);
                    if (n->alpha != null) n->alpha[y * n->width + x] = s < 0 ? (byte)255 : b->alpha[s];
                }
        }

        /// <summary>b replaced by a new w x h image filled through map.</summary>
        static uint Transform(SV_GfxBuffer* b, int w, int h, PixelMap map)
        {
            SV_GfxBuffer* n = NewLike(b, w, h);
            Remap(b, n, map);
            return Replace(b, n);
        }

        static int Darkest(SV_GfxBuffer* b)
        {
            int best = 0, bv = int.MaxValue;
            for (int i = 0; i < b->palnum; i++)
            {
                int v = b->palette[4 * i] + b->palette[4 * i + 1] + b->palette[4 * i + 2];
                if (v < bv) { bv = v; best = i; }
            }
            return best;
        }

        /// <summary>Sets a pixel of a true-colour buffer from R, G, B in 0..1.</summary>
        public static void SetRGBF(SV_GfxBuffer* b, int x, int y, double r, double g, double bl)
        {
            byte* p = b->data + y * b->bytesperline + x * BytesPerPixel(b->depth);
            if (b->depth == 24) { p[0] = (byte)Clamp8(r * 255); p[1] = (byte)Clamp8(g * 255); p[2] = (byte)Clamp8(bl * 255); }
            else if (b->depth == 48) { ushort* q = (ushort*)p; q[0] = Clamp16(r); q[1] = Clamp16(g); q[2] = Clamp16(bl); }
            else { float* f = (float*)p; f[0] = (float)r; f[1] = (float)g; f[2] = (float)bl; }
        }

        /// <summary>The image as R, G, B (and alpha 0..1 at 3) doubles, four a pixel.</summary>
        static double[] ReadF(SV_GfxBuffer* b)
        {
            double[] a = new double[b->width * b->height * 4];
            for (int y = 0, i = 0; y < b->height; y++)
                for (int x = 0; x < b->width; x++, i += 4)
                {
                    GetRGBF(b, x, y, out a[i], out a[i + 1], out a[i + 2]);
                    a[i + 3] = b->alpha != null ? b->alpha[y * b->width + x] / 255.0 : 1;
                }
            return a;
        }

        /// <summary>Writes ReadF's layout into a true-colour buffer of the same size.</summary>
        static void WriteF(SV_GfxBuffer* b, double[] a)
        {
            for (int y = 0, i = 0; y < b->height; y++)
                for (int x = 0; x < b->width; x++, i += 4)
                {
                    SetRGBF(b, x, y, a[i], a[i + 1], a[i + 2]);
                    if (b->alpha != null) b->alpha[y * b->width + x] = (byte)Clamp8(a[i + 3] * 255);
                }
        }

        static int Value(SVConfig* c, int i, int def) { return c != null && c->Count > i ? c->Value[i] : def; }

        // ---- rotate, flip, mirror ----
        [SVOp(4, "Rotate 90", Info = "Turns the image 90 degrees clockwise.", Flags = 1)]
        static uint OpRot90(SV_GfxBuffer* b, SVConfig* c) { int w = b->width, h = b->height; return Transform(b, h, w, (x, y) => (h - 1 - x) * w + y); }

        [SVOp(5, "Rotate 180", Info = "Turns the image 180 degrees (mirror at the centre point).")]
        static uint OpRot180(SV_GfxBuffer* b, SVConfig* c) { int w = b->width, h = b->height; return Transform(b, w, h, (x, y) => (h - 1 - y) * w + w - 1 - x); }

        [SVOp(6, "Rotate 270", Info = "Turns the image 90 degrees counter-clockwise.", Flags = 1)]
        static uint OpRot270(SV_GfxBuffer* b, SVConfig* c) { int w = b->width, h = b->height; return Transform(b, h, w, (x, y) => x * w + w - 1 - y); }

        [SVOp(7, "Rotate Freely", Info = "Turns the image by an angle (degrees, clockwise; value 0); the corners are black.", Flags = 1)]
        static uint OpRotate(SV_GfxBuffer* b, SVConfig* c)
        {
            double a = Value(c, 0, 0) * Math.PI / 180, cs = Math.Cos(a), sn = Math.Sin(a);
            int w = b->width, h = b->height;
            int nw = Math.Max(1, (int)Math.Round(Math.Abs(w * cs) + Math.Abs(h * sn)));
            int nh = Math.Max(1, (int)Math.Round(Math.Abs(w * sn) + Math.Abs(h * cs)));
            return Transform(b, nw, nh, (x, y) =>
            {
                double dx = x + 0.5 - nw / 2.0, dy = y + 0.5 - nh / 2.0;
                int sx = (int)Math.Floor(dx * cs + dy * sn + w / 2.0), sy = (int)Math.Floor(-dx * sn + dy * cs + h / 2.0);
                return sx < 0 || sy < 0 || sx >= w || sy >= h ? -1 : sy * w + sx;
            });
        }

        [SVOp(8, "Flip X", Info = "Flips the image left to right (mirror at the vertical axis).")]
        static uint OpFlipX(SV_GfxBuffer* b, SVConfig* c) { int w = b->width; return Transform(b, w, b->height, (x, y) => y * w + w - 1 - x); }

        [SVOp(9, "Flip Y", Info = "Flips the image top to bottom (mirror at the horizontal axis).")]
        static uint OpFlipY(SV_GfxBuffer* b, SVConfig* c) { int w = b->width, h = b->height; return Transform(b, w, h, (x, y) => (h - 1 - y) * w + x); }

        [SVOp(11, "Vert Upper Copy", Info = "Mirrors the upper half onto the lower half.")]
        static uint OpMirrorUpper(SV_GfxBuffer* b, SVConfig* c) { int w = b->width, h = b->height; return Transform(b, w, h, (x, y) => (y < (h + 1) / 2 ? y : h - 1 - y) * w + x); }

        [SVOp(12, "Vert Lower Copy", Info = "Mirrors the lower half onto the upper half.")]
        static uint OpMirrorLower(SV_GfxBuffer* b, SVConfig* c) { int w = b->width, h = b->height; return Transform(b, w, h, (x, y) => (y >= h / 2 ? y : h - 1 - y) * w + x); }

        [SVOp(13, "Horiz Left Copy", Info = "Mirrors the left half onto the right half.")]
        static uint OpMirrorLeft(SV_GfxBuffer* b, SVConfig* c) { int w = b->width; return Transform(b, w, b->height, (x, y) => y * w + (x < (w + 1) / 2 ? x : w - 1 - x)); }

        [SVOp(14, "Horiz Right Copy", Info = "Mirrors the right half onto the left half.")]
        static uint OpMirrorRight(SV_GfxBuffer* b, SVConfig* c) { int w = b->width; return Transform(b, w, b->height, (x, y) => y * w + (x >= w / 2 ? x : w - 1 - x)); }

        [SVOp(15, "Fix Orientation", Info = "Turns or flips the image by an EXIF orientation 1..8 (value 0).", Flags = 1)]
        static uint OpOrientation(SV_GfxBuffer* b, SVConfig* c)
        {
            int w = b->width, h = b->height;
            switch (Value(c, 0, 1))
            {
                case 1: return 0;
                case 2: return OpFlipX(b, c);
                case 3: return OpRot180(b, c);
                case 4: return OpFlipY(b, c);
                case 5: return Transform(b, h, w, (x, y) => x * w + y);
                case 6: return OpRot90(b, c);
                case 7: return Transform(b, h, w, (x, y) => (h - 1 - x) * w + w - 1 - y);
                case 8: return OpRot270(b, c);
            }
            return 12;
        }

        // ---- size ----
        [SVOp(16, "Halve Size", Info = "Halves width and height; each new pixel is the mean of two by two.", Flags = 3)]
        static uint OpHalve(SV_GfxBuffer* b, SVConfig* c)
        {
            int w = b->width, h = b->height, nw = Math.Max(1, w / 2), nh = Math.Max(1, h / 2);
            double[] s = ReadF(b), d = new double[nw * nh * 4];
            for (int y = 0; y < nh; y++)
                for (int x = 0; x < nw; x++)
                {
                    int n = 0;
                    for (int yy = 2 * y; yy < Math.Min(h, 2 * y + 2); yy++)
                        for (int xx = 2 * x; xx < Math.Min(w, 2 * x + 2); xx++, n++)
                            for (int k = 0; k < 4; k++) d[(y * nw + x) * 4 + k] += s[(yy * w + xx) * 4 + k];
                    for (int k = 0; k < 4; k++) d[(y * nw + x) * 4 + k] /= n;
                }
            SV_GfxBuffer* nb = NewLike(b, nw, nh);
            WriteF(nb, d);
            return Replace(b, nb);
        }

        [SVOp(17, "Double Size", Info = "Doubles width and height; each pixel becomes two by two.", Flags = 1)]
        static uint OpDouble(SV_GfxBuffer* b, SVConfig* c) { int w = b->width; return Transform(b, 2 * w, 2 * b->height, (x, y) => (y / 2) * w + x / 2); }

        [SVOp(18, "Free Scaling", Info = "Scales the image to a new width (value 0) and height (value 1), resampled smoothly.", Flags = 3)]
        static uint OpScale(SV_GfxBuffer* b, SVConfig* c)
        {
            int w = b->width, h = b->height, nw = Value(c, 0, 0), nh = Value(c, 1, 0);
            if (nw < 1 || nh < 1) return 12;
            double[] s = ReadF(b), d = new double[nw * nh * 4];
            double fx = (double)w / nw, fy = (double)h / nh;
            for (int y = 0; y < nh; y++)
                for (int x = 0; x < nw; x++)
                {
                    // The source span of the new pixel, sampled at a few points each way (bilinear).
                    int n = 0, sx = Math.Max(1, (int)Math.Ceiling(fx)), sy = Math.Max(1, (int)Math.Ceiling(fy));
                    for (int j = 0; j < sy; j++)
                        for (int i = 0; i < sx; i++, n++)
                        {
                            double px = Math.Max(0, Math.Min(w - 1, (x + (i + 0.5) / sx) * fx - 0.5));
                            double py = Math.Max(0, Math.Min(h - 1, (y + (j + 0.5) / sy) * fy - 0.5));
                            int x0 = (int)px, y0 = (int)py, x1 = Math.Min(w - 1, x0 + 1), y1 = Math.Min(h - 1, y0 + 1);
                            double ax = px - x0, ay = py - y0;
                            for (int k = 0; k < 4; k++)
                                d[(y * nw + x) * 4 + k] += (1 - ay) * ((1 - ax) * s[(y0 * w + x0) * 4 + k] + ax * s[(y0 * w + x1) * 4 + k])
                                    + ay * ((1 - ax) * s[(y1 * w + x0) * 4 + k] + ax * s[(y1 * w + x1) * 4 + k]);
                        }
                    for (int k = 0; k < 4; k++) d[(y * nw + x) * 4 + k] /= n;
                }
            SV_GfxBuffer* nb = NewLike(b, nw, nh);
            WriteF(nb, d);
            return Replace(b, nb);
        }

        // ---- shaping ----
        [SVOp(2, "AutoBorder", Info = "Strips a uniform border (the colour of the top left pixel).", Flags = 1)]
        static uint OpAutoBorder(SV_GfxBuffer* b, SVConfig* c)
        {
            int w = b->width, h = b->height, bpp = BytesPerPixel(b->depth), l = 0, t = 0, r = w - 1, bt = h - 1;
            byte* p0 = b->data;
            Func<int, int, int, int, bool> uniform = (x0, y0, x1, y1) =>
            {
                for (int y = y0; y <= y1; y++)
                    for (int x = x0; x <= x1; x++)
                        if (!Same(b->data + y * b->bytesperline + x * bpp, p0, bpp)) return false;
                return true;
            };
            while (t < bt && uniform(l, t, r, t)) t++;
            while (bt > t && uniform(l, bt, r, bt)) bt--;
            while (l < r && uniform(l, t, l, bt)) l++;
            while (r > l && uniform(r, t, r, bt)) r--;
            if (t == bt && l == r && uniform(l, t, r, bt)) return 0;
            SV_GfxBuffer* n = SV_AreaCopy(b, l, t, r - l + 1, bt - t + 1);
            n->filename = b->filename; b->filename = null;
            return Replace(b, n);
        }

        [SVOp(19, "AddBorder", Info = "Adds a black frame of value 0 pixels.", Flags = 1)]
        static uint OpAddBorder(SV_GfxBuffer* b, SVConfig* c)
        {
            int p = Value(c, 0, 8), w = b->width, h = b->height;
            if (p < 0) return 12;
            return Transform(b, w + 2 * p, h + 2 * p, (x, y) => x < p || y < p || x >= w + p || y >= h + p ? -1 : (y - p) * w + x - p);
        }
    }
}
