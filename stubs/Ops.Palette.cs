// Stand-in for the native SView image library (svlib): the Image menu's colour depth and palette
// operations (to 1 bit, to 8 bit by best pen or Floyd-Steinberg, reference palette, palette editor,
// palette depth, optimize, invert order). See ../shared/DESIGN.md.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace SView5
{
    public static unsafe partial class Module1
    {
        /// <summary>At most n colours (R&lt;&lt;16|G&lt;&lt;8|B) chosen from the image: its own colours
        /// when they are few enough, else median cut on them weighted by their counts.</summary>
        static List<int> ChoosePalette(SV_GfxBuffer* b, int n)
        {
            Dictionary<int, int> hist = new Dictionary<int, int>();
            for (int y = 0; y < b->height; y++)
                for (int x = 0; x < b->width; x++)
                {
                    int r, g, bl, k, v;
                    GetRGB(b, x, y, out r, out g, out bl);
                    k = (r << 16) | (g << 8) | bl;
                    hist.TryGetValue(k, out v);
                    hist[k] = v + 1;
                }
            List<int> all = new List<int>(hist.Keys);
            all.Sort();
            if (all.Count <= n) return all;
            List<List<int>> boxes = new List<List<int>> { all };
            while (boxes.Count < n)
            {
                int bi = -1, bs = 0, ch = 0;
                for (int i = 0; i < boxes.Count; i++)
                    for (int s = 0; s < 24 && boxes[i].Count > 1; s += 8)
                    {
                        int lo = 255, hi = 0;
                        foreach (int k in boxes[i]) { int v = (k >> s) & 255; lo = Math.Min(lo, v); hi = Math.Max(hi, v); }
                        if (hi - lo > bs) { bs = hi - lo; bi = i; ch = s; }
                    }
                if (bi < 0) break;
                List<int> box = boxes[bi];
                int sh = ch;
                box.Sort((p, q) => ((p >> sh) & 255).CompareTo((q >> sh) & 255));
                long total = 0, run = 0;
                foreach (int k in box) total += hist[k];
                int cut = 1;
                while (cut < box.Count - 1 && (run += hist[box[cut - 1]]) * 2 < total) cut++;
                boxes[bi] = box.GetRange(0, cut);
                boxes.Add(box.GetRange(cut, box.Count - cut));
            }
            List<int> pal = new List<int>();
            foreach (List<int> box in boxes)
            {
                double r = 0, g = 0, bl = 0, t = 0;
                foreach (int k in box) { int v = hist[k]; r += ((k >> 16) & 255) * v; g += ((k >> 8) & 255) * v; bl += (k & 255) * v; t += v; }
                pal.Add((Clamp8(r / t) << 16) | (Clamp8(g / t) << 8) | Clamp8(bl / t));
            }
            return pal;
        }

        static int BitsFor(int colours)
        {
            int d = 1;
            while ((1 << d) < colours && d < 8) d++;
            return d;
        }

        /// <summary>Converts b to a palette image of depth bits holding pal: mode 0 each pixel the
        /// nearest entry ("Best Pen"), mode 1 Floyd-Steinberg error diffusion.</summary>
        static uint Dither(SV_GfxBuffer* b, List<int> pal, int bits, int mode)
        {
            int w = b->width, h = b->height;
            SV_GfxBuffer* n = SV_AllocGfxBuffer(w, h, bits);
            for (int i = 0; i < pal.Count; i++)
            {
                n->palette[4 * i] = (byte)(pal[i] >> 16); n->palette[4 * i + 1] = (byte)(pal[i] >> 8);
                n->palette[4 * i + 2] = (byte)pal[i]; n->palette[4 * i + 3] = 255;
            }
            Dictionary<int, int> near = new Dictionary<int, int>();
            double[] err = new double[(w + 2) * 2 * 3];
            for (int y = 0; y < h; y++)
            {
                int cur = (y & 1) * (w + 2) * 3, nxt = ((y + 1) & 1) * (w + 2) * 3;
                for (int i = 0; i < (w + 2) * 3; i++) err[nxt + i] = 0;
                for (int x = 0; x < w; x++)
                {
                    double r, g, bl;
                    GetRGBF(b, x, y, out r, out g, out bl);
                    int e = cur + (x + 1) * 3;
                    int ri = Clamp8(r * 255 + err[e]), gi = Clamp8(g * 255 + err[e + 1]), bi = Clamp8(bl * 255 + err[e + 2]);
                    int key = (ri << 16) | (gi << 8) | bi, idx;
                    if (!near.TryGetValue(key, out idx))
                    {
                        long best = long.MaxValue;
                        for (int i = 0; i < pal.Count; i++)
                        {
                            long dr = ri - ((pal[i] >> 16) & 255), dg = gi - ((pal[i] >> 8) & 255), db = bi - (pal[i] & 255);
                            long dd = 3 * dr * dr + 4 * dg * dg + 2 * db * db;
                            if (dd < best) { best = dd; idx = i; }
                        }
                        near[key] = idx;
                    }
                    n->data[y * n->bytesperline + x] = (byte)idx;
                    if (mode != 1) continue;
                    double[] q = { ri - ((pal[idx] >> 16) & 255), gi - ((pal[idx] >> 8) & 255), bi - (pal[idx] & 255) };
                    for (int k = 0; k < 3; k++)
                    {
                        err[e + 3 + k] += q[k] * 7 / 16;
                        err[nxt + x * 3 + k] += q[k] * 3 / 16;
                        err[nxt + (x + 1) * 3 + k] += q[k] * 5 / 16;
                        err[nxt + (x + 2) * 3 + k] += q[k] / 16;
                    }
                }
            }
            MoveExtras(b, n);
            return Replace(b, n);
        }

        // ---- colour depth ----
        [SVOp(21, "Convert to 1 Bit", Info = "Black and white at middle grey; value 0: background (entry 0) black, 1: white.")]
        static uint OpTo1Bit(SV_GfxBuffer* b, SVConfig* c)
        {
            int white = Value(c, 0, 0) == 1 ? 1 : 0;
            if (Value(c, 0, 0) != white) return 12;
            SV_GfxBuffer* n = SV_AllocGfxBuffer(b->width, b->height, 1);
            for (int i = 0; i < 3; i++) { n->palette[i] = (byte)(white * 255); n->palette[4 + i] = (byte)(255 - white * 255); }
            n->palette[3] = n->palette[7] = 255;
            for (int y = 0; y < b->height; y++)
                for (int x = 0; x < b->width; x++)
                {
                    double r, g, bl;
                    GetRGBF(b, x, y, out r, out g, out bl);
                    int light = 0.299 * r + 0.587 * g + 0.114 * bl >= 0.5 ? 1 : 0;
                    n->data[y * n->bytesperline + x] = (byte)(light ^ white);
                }
            MoveExtras(b, n);
            return Replace(b, n);
        }

        [SVOp(22, "Convert to 8 Bit", Info = "A palette image of 2^bits colours (value 0: bits 1..8) chosen from the image; value 1: 0 Best Pen, 1 Floyd-Steinberg.", CPName = "svp_to8bit")]
        static uint OpTo8Bit(SV_GfxBuffer* b, SVConfig* c)
        {
            int bits = Value(c, 0, 8), mode = Value(c, 1, 1);
            if (bits < 1 || bits > 8 || mode < 0 || mode > 1) return 12;
            return Dither(b, ChoosePalette(b, 1 << bits), bits, mode);
        }

        [SVOp(23, "Reference Palette", Info = "Converts to the palette of the image file named in the text, with Floyd-Steinberg.")]
        static uint OpRefPalette(SV_GfxBuffer* b, SVConfig* c)
        {
            string f = c != null ? _chartostring(c->Text) : "";
            if (f.Length == 0) return 12;
            if (!File.Exists(f)) return 2;
            SV_GfxBuffer* r;
            try { using (Bitmap bmp = new Bitmap(f)) r = SV_BitmapToGfxBuffer(bmp); }
            catch (Exception) { return 4; }
            List<int> pal = new List<int>();
            if (r->depth <= 8)
                for (int i = 0; i < r->palnum; i++) pal.Add((r->palette[4 * i] << 16) | (r->palette[4 * i + 1] << 8) | r->palette[4 * i + 2]);
            else pal = ChoosePalette(r, 256);
            SV_FreeGfxBuffer(r);
            return Dither(b, pal, BitsFor(pal.Count), 1);
        }

        // ---- palette ----
        [SVOp(24, "Palette Editor", Info = "Sets palette entry value 0 to R, G, B (values 1..3).", Flags = 4)]
        static uint OpPaletteEdit(SV_GfxBuffer* b, SVConfig* c)
        {
            int i = Value(c, 0, -1);
            if (i < 0 || i >= b->palnum || c->Count < 4) return 12;
            for (int k = 0; k < 3; k++) b->palette[4 * i + k] = (byte)Math.Max(0, Math.Min(255, c->Value[k + 1]));
            return 0;
        }

        [SVOp(25, "Increase Palette Depth", Info = "One bit more palette depth (up to 8); the picture stays.", Flags = 4)]
        static uint OpPaletteDepth(SV_GfxBuffer* b, SVConfig* c)
        {
            if (b->depth >= 8) return 7;
            b->depth++;
            b->palnum = 1 << b->depth;
            return 0;
        }

        [SVOp(10, "Optimize Palette", Info = "Drops unused and duplicate entries; the smallest depth that holds the colours.", Flags = 4)]
        static uint OpOptimizePalette(SV_GfxBuffer* b, SVConfig* c)
        {
            bool[] used = new bool[256];
            for (int i = 0; i < b->height * b->bytesperline; i++) used[b->data[i]] = true;
            Dictionary<long, int> seen = new Dictionary<long, int>();
            int[] map = new int[256];
            byte[] pal = new byte[1024];
            bool trans = (b->img_channels & 1) != 0;
            for (int i = 0; i < 256; i++)
            {
                if (!used[i]) continue;
                long key = *(uint*)(b->palette + 4 * i) | (trans && i == b->transcolor ? 1L << 32 : 0);
                if (!seen.TryGetValue(key, out map[i]))
                {
                    map[i] = seen[key] = seen.Count;
                    for (int k = 0; k < 4; k++) pal[4 * map[i] + k] = b->palette[4 * i + k];
                }
            }
            for (int i = 0; i < b->height * b->bytesperline; i++) b->data[i] = (byte)map[b->data[i]];
            for (int i = 0; i < 1024; i++) b->palette[i] = pal[i];
            if (trans && used[b->transcolor]) b->transcolor = map[b->transcolor];
            else b->img_channels &= ~1;
            b->depth = BitsFor(seen.Count);
            b->palnum = 1 << b->depth;
            return 0;
        }

        [SVOp(26, "Invert Palette Order", Info = "Reverses the palette entries; the indices stay.", Flags = 4)]
        static uint OpInvertPalette(SV_GfxBuffer* b, SVConfig* c)
        {
            uint* p = (uint*)b->palette;
            for (int i = 0, j = b->palnum - 1; i < j; i++, j--) { uint t = p[i]; p[i] = p[j]; p[j] = t; }
            return 0;
        }
    }
}
