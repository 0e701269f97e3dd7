// Stand-in for the native SView image library (svlib): its RAW data loader (the formats of the
// RAW import wizard) and the raw pixel data export.
using System;
using System.Drawing;
using System.IO;

namespace SView5
{
    public static unsafe partial class Module1
    {
        /// <summary>Bytes a pixel takes in a RAW format.</summary>
        public static int RawBytesPerPixel(string format)
        {
            switch (format)
            {
                case "GRAY8": case "LUT8": case "BAYER8": return 1;
                case "RGB15": case "RGB16": case "ARGB16": return 2;
                case "RGB24": return 3;
                case "RGBA32": case "ARGB32": case "RGB+A32": return 4;
                case "RGB48": return 6;
                case "RGBA64": case "ARGB64": case "RGB+A64": return 8;
                case "RGB96": return 12;
                case "RGBA128": case "ARGB128": case "RGB+A128": return 16;
            }
            return 0;
        }

        /// <summary>
        /// Decodes RAW pixel data from file: from offset start to end (0: the file's end), format as
        /// the wizard names it, endian 1 big endian samples / BGR bytes, layout 1 planar (8 bit),
        /// cm 1 reads the colour map file.cm (R,G,B bytes an entry). Returns 0 and the buffer, or
        /// an error code.
        /// </summary>
        public static uint SV_DecodeRaw(string file, string format, int start, int end, int width, int height, int endian, int layout, int cm, out SV_GfxBuffer* result)
        {
            result = null;
            byte[] all;
            try { all = File.ReadAllBytes(file); } catch (Exception) { return 3; }
            if (end <= 0 || end > all.Length) end = all.Length;
            if (start < 0 || start >= end) return 25;
            if (format == "JPEG" || format == "LJPG")
            {
                try
                {
                    using (MemoryStream ms = new MemoryStream(all, start, end - start))
                    using (Bitmap bmp = new Bitmap(ms)) result = SV_BitmapToGfxBuffer(bmp);
                    return 0;
                }
                catch (Exception) { return 4; }
            }
            int bpp = RawBytesPerPixel(format);
            if (bpp == 0 || width <= 0 || height <= 0) return 12;
            long need = (long)width * height * bpp;
            if (need > end - start) return 25;
            fixed (byte* f = &all[start])
            {
                if (format == "BAYER8") result = DecodeBayer(f, width, height);
                else if (bpp == 1) result = DecodeIndexed(f, format, width, height, layout, cm != 0 ? file + ".cm" : null);
                else result = DecodeTrue(f, format, width, height, bpp, endian);
            }
            return 0;
        }

        static SV_GfxBuffer* DecodeIndexed(byte* f, string format, int w, int h, int layout, string cmfile)
        {
            SV_GfxBuffer* b = SV_AllocGfxBuffer(w, h, 8);
            for (int i = 0; i < 256; i++) { b->palette[4 * i] = b->palette[4 * i + 1] = b->palette[4 * i + 2] = (byte)i; b->palette[4 * i + 3] = 255; }
            if (format == "LUT8" && cmfile != null && File.Exists(cmfile))
            {
                byte[] cmap = File.ReadAllBytes(cmfile);
                for (int i = 0; i < 256 && 3 * i + 2 < cmap.Length; i++)
                { b->palette[4 * i] = cmap[3 * i]; b->palette[4 * i + 1] = cmap[3 * i + 1]; b->palette[4 * i + 2] = cmap[3 * i + 2]; }
            }
            int rowbytes = (w + 7) / 8, plane = rowbytes * h;
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int v = 0;
                    if (layout != 1) v = f[y * w + x];
                    // Planar: eight bit planes one after the other, each row padded to a byte.
                    else for (int p = 0; p < 8; p++) v |= ((f[p * plane + y * rowbytes + x / 8] >> (7 - (x & 7))) & 1) << p;
                    b->data[y * w + x] = (byte)v;
                }
            return b;
        }

        static SV_GfxBuffer* DecodeBayer(byte* f, int w, int h)
        {
            SV_GfxBuffer* b = SV_AllocGfxBuffer(w, h, 24);
            // RGGB cells: each pixel takes the red, the mean of the greens and the blue of its cell.
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int cx = Math.Max(0, Math.Min(x & ~1, w - 2)), cy = Math.Max(0, Math.Min(y & ~1, h - 2));
                    byte* d = b->data + (y * w + x) * 3;
                    d[0] = f[cy * w + cx];
                    d[1] = (byte)((f[cy * w + Math.Min(cx + 1, w - 1)] + f[Math.Min(cy + 1, h - 1) * w + cx]) / 2);
                    d[2] = f[Math.Min(cy + 1, h - 1) * w + Math.Min(cx + 1, w - 1)];
                }
            return b;
        }

        /// <summary>A sample of 1, 2 (unsigned) or 4 (float) bytes as 0..1; endian 1 big endian.</summary>
        static double Sample(byte* p, int size, int endian)
        {
            if (size == 1) return p[0] / 255.0;
            byte[] t = new byte[size];
            for (int i = 0; i < size; i++) t[i] = p[(endian == 1) == BitConverter.IsLittleEndian ? size - 1 - i : i];
            return size == 2 ? BitConverter.ToUInt16(t, 0) / 65535.0 : BitConverter.ToSingle(t, 0);
        }

        static SV_GfxBuffer* DecodeTrue(byte* f, string format, int w, int h, int bpp, int endian)
        {
            bool packed = bpp == 2;
            int size = packed ? 2 : format.EndsWith("32") || format == "RGB24" ? 1 : format.EndsWith("64") || format == "RGB48" ? 2 : 4;
            int depth = size == 1 || packed ? 24 : size == 2 ? 48 : 96;
            bool plusa = format.Contains("+A"), hasa = format.Contains("A");
            bool afirst = format.StartsWith("ARGB");
            int colour = plusa ? 3 * size : bpp;
            SV_GfxBuffer* b = SV_AllocGfxBuffer(w, h, depth);
            if (hasa) SV_AddAlpha(b, 255);
            for (int i = 0; i < w * h; i++)
            {
                double[] c = new double[4];
                byte* p = f + (long)i * colour;
                if (packed)
                {
                    int v = endian == 1 ? p[0] << 8 | p[1] : p[1] << 8 | p[0];
                    if (format == "RGB16") { c[0] = (v >> 11) / 31.0; c[1] = ((v >> 5) & 63) / 63.0; c[2] = (v & 31) / 31.0; }
                    else { c[0] = ((v >> 10) & 31) / 31.0; c[1] = ((v >> 5) & 31) / 31.0; c[2] = (v & 31) / 31.0; c[3] = v >> 15; }
                }
                else
                {
                    int n = plusa ? 3 : bpp / size, be = size > 1 ? endian : 0;
                    for (int k = 0; k < n; k++) c[afirst ? (k == 0 ? 3 : k - 1) : k] = Sample(p + k * size, size, be);
                    if (plusa) c[3] = Sample(f + (long)w * h * colour + (long)i * size, size, be);
                    if (size == 1 && endian == 1) { double t = c[0]; c[0] = c[2]; c[2] = t; }
                }
                byte* d = b->data + (long)i * BytesPerPixel(depth);
                if (depth == 24) for (int k = 0; k < 3; k++) d[k] = (byte)Clamp8(c[k] * 255);
                else if (depth == 48) for (int k = 0; k < 3; k++) ((ushort*)d)[k] = Clamp16(c[k]);
                else for (int k = 0; k < 3; k++) ((float*)d)[k] = (float)c[k];
                if (hasa) b->alpha[i] = (byte)Clamp8(c[3] * 255);
            }
            return b;
        }

        /// <summary>
        /// Writes the pixel data of b raw to file (and the palette as file.cm for palette images);
        /// alpha follows the colour data as its own plane. Returns the RAW format name the wizard
        /// reads it back with, or null on a write error.
        /// </summary>
        public static string SV_ExportRaw(SV_GfxBuffer* b, string file)
        {
            string format = b->depth <= 8 ? "LUT8" : b->depth == 24 ? "RGB24" : b->depth == 48 ? "RGB48" : "RGB96";
            int n = b->width * b->height, asize = b->depth == 96 ? 4 : b->depth == 48 ? 2 : 1;
            byte[] data = new byte[b->size + (b->alpha != null && b->depth > 8 ? n * asize : 0)];
            System.Runtime.InteropServices.Marshal.Copy((IntPtr)b->data, data, 0, b->size);
            if (data.Length > b->size)
            {
                format = b->depth == 24 ? "RGB+A32" : b->depth == 48 ? "RGB+A64" : "RGB+A128";
                for (int i = 0; i < n; i++)
                {
                    if (asize == 1) data[b->size + i] = b->alpha[i];
                    else if (asize == 2) BitConverter.GetBytes((ushort)(b->alpha[i] * 257)).CopyTo(data, b->size + 2 * i);
                    else BitConverter.GetBytes(b->alpha[i] / 255f).CopyTo(data, b->size + 4 * i);
                }
            }
            try
            {
                File.WriteAllBytes(file, data);
                if (b->depth <= 8)
                {
                    byte[] cmap = new byte[3 * b->palnum];
                    for (int i = 0; i < b->palnum; i++) { cmap[3 * i] = b->palette[4 * i]; cmap[3 * i + 1] = b->palette[4 * i + 1]; cmap[3 * i + 2] = b->palette[4 * i + 2]; }
                    File.WriteAllBytes(file + ".cm", cmap);
                }
            }
            catch (IOException) { return null; }
            catch (UnauthorizedAccessException) { return null; }
            return format;
        }
    }
}
