// Stand-in for the native SView image library (svlib): image buffers, the eight layer slots with
// their metadata records, loading and saving through System.Drawing, the buffer <-> Bitmap
// converter and the operation entry. See ../shared/DESIGN.md.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace SView5
{
    /// <summary>Marks a library operation: its code, menu name, info text, flags
    /// (1 changes size, 2 needs true colour, 4 needs a palette) and the control pad holding its settings.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class SVOpAttribute : Attribute
    {
        public int Code; public string Name; public string Info = ""; public int Flags; public string CPName;
        public SVOpAttribute(int code, string name) { Code = code; Name = name; }
    }

    /// <summary>An operation works on buf, a private copy of the image, in place; to change size or
    /// depth it builds a new buffer and moves it into buf with SV_SwapContent.</summary>
    public unsafe delegate uint SVOpFunc(SV_GfxBuffer* buf, SVConfig* config);

    public static unsafe partial class Module1
    {
        public const int LAYERS = 8;
        static SV_GfxBuffer*[] slots = new SV_GfxBuffer*[LAYERS];
        static SVOSpecialInfo*[] metas = new SVOSpecialInfo*[LAYERS];
        static bool[] unlinked = new bool[LAYERS];
        static string[] formats = new string[LAYERS];
        public static int cur_slot;

        // ---- buffers ----
        public static int BytesPerPixel(int depth)
        {
            return depth <= 8 ? 1 : depth == 24 ? 3 : depth == 48 ? 6 : depth == 96 ? 12 : 4;
        }

        public static SV_GfxBuffer* SV_AllocGfxBuffer(int width, int height, int depth)
        {
            SV_GfxBuffer* b = (SV_GfxBuffer*)AllocVec((uint)sizeof(SV_GfxBuffer), 1);
            b->Version = 3;
            b->width = width;
            b->height = height;
            b->depth = depth;
            b->bytesperline = width * BytesPerPixel(depth);
            b->size = b->bytesperline * height;
            b->data = (byte*)AllocVec((uint)b->size, 1);
            if (depth <= 8)
            {
                b->palnum = 1 << depth;
                b->palette = (byte*)AllocVec(256 * 4, 1);
            }
            return b;
        }

        public static void SV_AddAlpha(SV_GfxBuffer* b, byte value)
        {
            if (b->alpha == null) b->alpha = (byte*)AllocVec((uint)(b->width * b->height), 1);
            for (int i = 0; i < b->width * b->height; i++) b->alpha[i] = value;
            b->img_channels |= 2;
        }

        public static void SV_FreeAlpha(SV_GfxBuffer* b)
        {
            FreeVec(b->alpha);
            b->alpha = null;
            b->img_channels &= ~2;
        }

        public static void SV_FreeGfxBuffer(SV_GfxBuffer* b)
        {
            if (b == null) return;
            FreeVec(b->data);
            FreeVec(b->palette);
            FreeVec(b->alpha);
            FreeVec(b->filename);
            FreeVec(b);
        }

        static void* Dup(void* p)
        {
            if (p == null) return null;
            uint n = VecSize(p);
            byte* q = (byte*)AllocVec(n, 0);
            Buffer.MemoryCopy(p, q, n, n);
            return q;
        }

        public static SV_GfxBuffer* SV_CopyGfxBuffer(SV_GfxBuffer* s)
        {
            if (s == null) return null;
            SV_GfxBuffer* b = (SV_GfxBuffer*)Dup(s);
            b->data = (byte*)Dup(s->data);
            b->palette = (byte*)Dup(s->palette);
            b->alpha = (byte*)Dup(s->alpha);
            b->filename = (sbyte*)Dup(s->filename);
            return b;
        }

        /// <summary>Exchanges the contents of two buffers; the pointers stay where they are.</summary>
        public static void SV_SwapContent(SV_GfxBuffer* a, SV_GfxBuffer* b)
        {
            SV_GfxBuffer t = *a; *a = *b; *b = t;
        }

        // ---- the slots ----
        public static SV_GfxBuffer* SV_GetGfxBuffer() { return slots[cur_slot]; }

        public static SV_GfxBuffer* SV_GetLayerBuffer(int slot) { return slots[slot]; }

        /// <summary>Makes slot the current one; the calls above then answer for it.</summary>
        public static void SV_SetLayer(int slot) { cur_slot = slot; }

        /// <summary>Sets the current image (the slot takes the buffer) and gives it an empty record.</summary>
        public static void SV_SetGfxBuffer(SV_GfxBuffer* b)
        {
            if (slots[cur_slot] != null && slots[cur_slot] != b) SV_FreeGfxBuffer(slots[cur_slot]);
            slots[cur_slot] = b;
            formats[cur_slot] = null;
            FreeMeta(cur_slot);
            if (b != null) metas[cur_slot] = (SVOSpecialInfo*)AllocVec((uint)sizeof(SVOSpecialInfo), 1);
        }

        /// <summary>Frees the current slot's image (gfx), its metadata (meta); the third flag is
        /// the library's private data of the slot (the unlink state).</summary>
        public static void SV_ResetHandle(uint gfx, uint meta, uint priv)
        {
            if (gfx != 0) { SV_FreeGfxBuffer(slots[cur_slot]); slots[cur_slot] = null; }
            if (meta != 0) FreeMeta(cur_slot);
            if (priv != 0) unlinked[cur_slot] = false;
        }

        static void FreeMeta(int slot)
        {
            SVOSpecialInfo* si = metas[slot];
            metas[slot] = null;
            unlinked[slot] = false;
            if (si == null) return;
            FreeMetaContent(si);
            FreeVec(si);
        }

        static void FreeMetaContent(SVOSpecialInfo* si)
        {
            byte*[] blobs = { si->Exif, si->Iptc, si->Xmp, si->EmbeddedXmp, si->GeoTIFF, si->CompDetails,
                si->Anno, si->Auth, si->Copy, si->Name, si->More1, si->More2, si->More3, si->More4 };
            foreach (byte* p in blobs) FreeVec(p);
            if (si->icc_profile != 0) FreeVec(si->icc_profile);
            if (si->FreeArr != 0) FreeVec(si->FreeArr);
        }

        public static uint IsHamBuffer(SV_GfxBuffer* b) { return (uint)(b != null ? b->flags & 1 : 0); }
        public static uint IsEhbBuffer(SV_GfxBuffer* b) { return (uint)(b != null ? b->flags & 2 : 0); }

        // ---- metadata record ----
        public static SVOSpecialInfo* SV_GetMetaData() { return metas[cur_slot]; }

        public static uint SV_IsUnlinkedMetaData() { return unlinked[cur_slot] ? 1u : 0u; }

        /// <summary>Gives the current image a private copy of its record: 0 done, 29 already
        /// private, 15 no record.</summary>
        public static uint SV_UnLinkMetaData()
        {
            SVOSpecialInfo* si = metas[cur_slot];
            if (si == null) return 15;
            if (unlinked[cur_slot]) return 29;
            SVOSpecialInfo* n = (SVOSpecialInfo*)Dup(si);
            n->Exif = (byte*)Dup(si->Exif); n->Iptc = (byte*)Dup(si->Iptc); n->Xmp = (byte*)Dup(si->Xmp);
            n->EmbeddedXmp = (byte*)Dup(si->EmbeddedXmp); n->GeoTIFF = (byte*)Dup(si->GeoTIFF);
            n->CompDetails = (byte*)Dup(si->CompDetails); n->Anno = (byte*)Dup(si->Anno);
            n->Auth = (byte*)Dup(si->Auth); n->Copy = (byte*)Dup(si->Copy); n->Name = (byte*)Dup(si->Name);
            n->More1 = (byte*)Dup(si->More1); n->More2 = (byte*)Dup(si->More2);
            n->More3 = (byte*)Dup(si->More3); n->More4 = (byte*)Dup(si->More4);
            n->icc_profile = Handle(Dup(HandleToPtr(si->icc_profile)));
            n->FreeArr = Handle(Dup(HandleToPtr(si->FreeArr)));
            FreeMetaContent(si);
            FreeVec(si);
            metas[cur_slot] = n;
            unlinked[cur_slot] = true;
            return 0;
        }

        // ---- buffer <-> Bitmap ----
        /// <summary>The image as a 32-bit ARGB Bitmap; alpha 0 draws it opaque.</summary>
        public static Bitmap SV_GfxBufferToBitmap(SV_GfxBuffer* b, int alpha)
        {
            int w = b->width, h = b->height;
            Bitmap bmp = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < h; y++)
            {
                byte* d = (byte*)bd.Scan0 + y * bd.Stride;
                for (int x = 0; x < w; x++, d += 4)
                {
                    int r, g, bl;
                    GetRGB(b, x, y, out r, out g, out bl);
                    d[0] = (byte)bl; d[1] = (byte)g; d[2] = (byte)r;
                    d[3] = (alpha != 0 && b->alpha != null) ? b->alpha[y * w + x] : (byte)255;
                    if (alpha != 0 && (b->img_channels & 1) != 0 && b->depth <= 8 && b->data[y * b->bytesperline + x] == b->transcolor) d[3] = 0;
                }
            }
            bmp.UnlockBits(bd);
            return bmp;
        }

        /// <summary>A pixel as 8-bit R, G, B whatever the depth.</summary>
        public static void GetRGB(SV_GfxBuffer* b, int x, int y, out int r, out int g, out int bl)
        {
            byte* p = b->data + y * b->bytesperline + x * BytesPerPixel(b->depth);
            if (b->depth <= 8) { byte* c = b->palette + 4 * p[0]; r = c[0]; g = c[1]; bl = c[2]; }
            else if (b->depth == 24) { r = p[0]; g = p[1]; bl = p[2]; }
            else if (b->depth == 48) { ushort* q = (ushort*)p; r = q[0] >> 8; g = q[1] >> 8; bl = q[2] >> 8; }
            else { float* f = (float*)p; r = Clamp8(f[0] * 255f); g = Clamp8(f[1] * 255f); bl = Clamp8(f[2] * 255f); }
        }

        public static int Clamp8(double v) { return v < 0 ? 0 : v > 255 ? 255 : (int)(v + 0.5); }

        /// <summary>A Bitmap as a buffer: indexed images as 8-bit palette images, others as 24 bit
        /// with an alpha plane when the format has alpha.</summary>
        public static SV_GfxBuffer* SV_BitmapToGfxBuffer(Bitmap bmp)
        {
            int w = bmp.Width, h = bmp.Height;
            PixelFormat pf = bmp.PixelFormat;
            SV_GfxBuffer* b;
            if ((pf & PixelFormat.Indexed) != 0)
            {
                int bits = Image.GetPixelFormatSize(pf);
                b = SV_AllocGfxBuffer(w, h, bits);
                Color[] pal = bmp.Palette.Entries;
                for (int i = 0; i < pal.Length && i < 256; i++)
                {
                    b->palette[4 * i] = pal[i].R; b->palette[4 * i + 1] = pal[i].G;
                    b->palette[4 * i + 2] = pal[i].B; b->palette[4 * i + 3] = pal[i].A;
                    if (pal[i].A == 0 && (b->img_channels & 1) == 0) { b->img_channels |= 1; b->transcolor = i; }
                }
                BitmapData bd = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, pf);
                for (int y = 0; y < h; y++)
                {
                    byte* s = (byte*)bd.Scan0 + y * bd.Stride;
                    for (int x = 0; x < w; x++)
                    {
                        int v = bits == 8 ? s[x] : bits == 4 ? (s[x >> 1] >> ((x & 1) == 0 ? 4 : 0)) & 15 : (s[x >> 3] >> (7 - (x & 7))) & 1;
                        b->data[y * b->bytesperline + x] = (byte)v;
                    }
                }
                bmp.UnlockBits(bd);
                return b;
            }
            b = SV_AllocGfxBuffer(w, h, 24);
            bool hasalpha = (pf & PixelFormat.Alpha) != 0 || (pf & PixelFormat.PAlpha) != 0;
            if (hasalpha) SV_AddAlpha(b, 255);
            BitmapData bd2 = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < h; y++)
            {
                byte* s = (byte*)bd2.Scan0 + y * bd2.Stride;
                byte* d = b->data + y * b->bytesperline;
                for (int x = 0; x < w; x++, s += 4, d += 3)
                {
                    d[0] = s[2]; d[1] = s[1]; d[2] = s[0];
                    if (hasalpha) b->alpha[y * w + x] = s[3];
                }
            }
            bmp.UnlockBits(bd2);
            return b;
        }

        // ---- loading and saving ----
        /// <summary>Loads a file into the current slot. flags bit 0: read metadata.</summary>
        public static uint SV_Load(sbyte* name, uint flags)
        {
            string file = _chartostring(name);
            if (!File.Exists(file)) return 2;
            Progress(10);
            byte[] bytes;
            try { bytes = File.ReadAllBytes(file); } catch (Exception) { return 3; }
            SV_GfxBuffer* b;
            string format;
            try
            {
                using (MemoryStream ms = new MemoryStream(bytes))
                using (Bitmap bmp = new Bitmap(ms))
                {
                    Progress(50);
                    b = SV_BitmapToGfxBuffer(bmp);
                    format = FormatName(bmp.RawFormat);
                    // GDI+ hands every PNG over as ARGB: a PNG of colour type grey or RGB without
                    // a tRNS chunk has no alpha.
                    if (format == "PNG" && bytes.Length > 25 && (bytes[25] & 4) == 0 && b->alpha != null &&
                        System.Text.Encoding.ASCII.GetString(bytes).IndexOf("tRNS", StringComparison.Ordinal) < 0) SV_FreeAlpha(b);
                }
            }
            catch (Exception) { return 4; }
            b->filename = _stringtochar(file);
            SV_SetGfxBuffer(b);
            if ((flags & 1) != 0) LoadICCProfile(bytes);
            formats[cur_slot] = format;
            if ((flags & 1) != 0) ReadMeta(bytes, metas[cur_slot]);
            Progress(90);
            return 0;
        }

        /// <summary>Saves the current image. info names the saver and, after a ';', one of its
        /// sub-formats (SVObject.SubNames): "PNG", "JPEG;Quality 75", ...; null: the saver by the
        /// file's extension with its default sub-format. flags bit 0: write the metadata.</summary>
        public static uint SV_Save(sbyte* name, uint flags, sbyte* info)
        {
            uint mr; if (SaveMetaHook(name, flags, info, out mr)) return mr;
            SV_GfxBuffer* b = SV_GetGfxBuffer();
            if (b == null) return 9;
            string file = _chartostring(name);
            string[] saver = (info != null ? _chartostring(info) : Path.GetExtension(file).TrimStart('.')).Split(new[] { ';' }, 2);
            ImageFormat f = FormatOf(saver[0]);
            if (f == null) return 22;
            Progress(10);
            uint r = WriteImage(b, file, f, saver.Length > 1 ? saver[1] : null);
            if (r != 0) return r;
            if ((flags & 1) != 0 && (r = SaveICCProfile(file)) != 0) return r;
            SaveMetaData(file, flags);
            Progress(90);
            return 0;
        }

        /// <summary>The file format of the current image ("" when it came from no file).</summary>
        public static string SV_GetFormatName() { return formats[cur_slot] ?? ""; }

        static string FormatName(ImageFormat f)
        {
            foreach (string n in new[] { "BMP", "PNG", "JPEG", "GIF", "TIFF" })
                if (FormatOf(n).Guid == f.Guid) return n;
            return f.ToString();
        }

        static ImageFormat FormatOf(string saver)
        {
            switch (saver.ToUpperInvariant())
            {
                case "BMP": return ImageFormat.Bmp;
                case "PNG": return ImageFormat.Png;
                case "JPG": case "JPEG": return ImageFormat.Jpeg;
                case "GIF": return ImageFormat.Gif;
                case "TIF": case "TIFF": return ImageFormat.Tiff;
            }
            return null;
        }

        static void Progress(int v)
        {
            if (v > sv_value_progress) System.Threading.Thread.VolatileWrite(ref sv_value_progress, v);
        }

        // ---- operations ----
        static Dictionary<int, SVOpFunc> ops;
        static Dictionary<int, SVOpAttribute> opinfo;

        static void FindOperations()
        {
            if (ops != null) return;
            ops = new Dictionary<int, SVOpFunc>();
            opinfo = new Dictionary<int, SVOpAttribute>();
            foreach (MethodInfo m in typeof(Module1).GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
            {
                SVOpAttribute a = (SVOpAttribute)Attribute.GetCustomAttribute(m, typeof(SVOpAttribute));
                if (a == null) continue;
                ops[a.Code] = (SVOpFunc)Delegate.CreateDelegate(typeof(SVOpFunc), m);
                opinfo[a.Code] = a;
            }
        }

        /// <summary>The attributes of every operation, by code.</summary>
        public static Dictionary<int, SVOpAttribute> SV_Operations() { FindOperations(); return opinfo; }

        /// <summary>Runs operation op on src. With dest the result is a new buffer in *dest and src
        /// stays; without, src takes the result. Returns 0 or an error code (6 unknown op, 7/8 the
        /// operation does not take src's depth).</summary>
        public static uint SV_Operation(SV_GfxBuffer* src, SV_GfxBuffer** dest, int op, SVConfig* config)
        {
            FindOperations();
            if (src == null) return 9;
            SVOpFunc f;
            if (!ops.TryGetValue(op, out f)) return 6;
            uint d = SV_TakesDepth(op, src->depth);
            if (d != 0) return d;
            SV_GfxBuffer* work = SV_CopyGfxBuffer(src);
            uint r = f(work, config);
            if (r != 0) { SV_FreeGfxBuffer(work); return r; }
            if (dest != null) { *dest = work; return 0; }
            SV_SwapContent(src, work);
            SV_FreeGfxBuffer(work);
            return 0;
        }

        /// <summary>A config of n integer values.</summary>
        public static SVConfig* SV_NewConfig(params int[] values)
        {
            SVConfig* c = (SVConfig*)AllocVec((uint)sizeof(SVConfig), 1);
            c->Count = values.Length;
            for (int i = 0; i < values.Length && i < 96; i++) c->Value[i] = values[i];
            return c;
        }

        /// <summary>Frees a config.</summary>
        public static void SV_FreeConfig(SVConfig* c)
        {
            if (c == null) return;
            FreeVec(c->Text);
            FreeVec(c);
        }

        // ---- depth conversions: 0 to 24, 1 to 48, 63 to 96 bit; 20 alpha off ----
        [SVOp(0, "Convert to 24 Bit", Info = "Converts the image to 24 bit true colour.", Flags = 0)]
        static uint OpTo24(SV_GfxBuffer* b, SVConfig* c) { return ConvertDepth(b, 24); }

        [SVOp(1, "Convert to 48 Bit", Info = "Converts the image to 48 bit (16 bits a channel).")]
        static uint OpTo48(SV_GfxBuffer* b, SVConfig* c) { return ConvertDepth(b, 48); }

        [SVOp(63, "Convert to 96 Bit", Info = "Converts the image to 96 bit (a float a channel).")]
        static uint OpTo96(SV_GfxBuffer* b, SVConfig* c) { return ConvertDepth(b, 96); }

        [SVOp(20, "Strip Alpha", Info = "Removes the alpha channel.")]
        static uint OpAlphaOff(SV_GfxBuffer* b, SVConfig* c)
        {
            if ((b->img_channels & 2) == 0) return 10;
            SV_FreeAlpha(b);
            return 0;
        }

        /// <summary>Converts a buffer to 24, 48 or 96 bit in place (R,G,B as read by GetRGB;
        /// 48 and 96 bit keep their precision between each other).</summary>
        public static uint ConvertDepth(SV_GfxBuffer* b, int depth)
        {
            if (b->depth == depth) return 0;
            SV_GfxBuffer* n = SV_AllocGfxBuffer(b->width, b->height, depth);
            for (int y = 0; y < b->height; y++)
                for (int x = 0; x < b->width; x++)
                {
                    double r, g, bl;
                    GetRGBF(b, x, y, out r, out g, out bl);
                    byte* p = n->data + y * n->bytesperline + x * BytesPerPixel(depth);
                    if (depth == 24) { p[0] = (byte)Clamp8(r * 255); p[1] = (byte)Clamp8(g * 255); p[2] = (byte)Clamp8(bl * 255); }
                    else if (depth == 48) { ushort* q = (ushort*)p; q[0] = Clamp16(r); q[1] = Clamp16(g); q[2] = Clamp16(bl); }
                    else { float* f = (float*)p; f[0] = (float)r; f[1] = (float)g; f[2] = (float)bl; }
                }
            MoveExtras(b, n);
            SV_SwapContent(b, n);
            SV_FreeGfxBuffer(n);
            return 0;
        }

        /// <summary>Hands the alpha plane, flags and file name of b on to n (same size).</summary>
        public static void MoveExtras(SV_GfxBuffer* b, SV_GfxBuffer* n)
        {
            n->alpha = b->alpha; b->alpha = null;
            n->img_channels = b->img_channels & ~1;
            n->filename = b->filename; b->filename = null;
        }

        static ushort Clamp16(double v) { return (ushort)(v < 0 ? 0 : v > 1 ? 65535 : (int)(v * 65535 + 0.5)); }

        /// <summary>A pixel as R, G, B in 0..1.</summary>
        public static void GetRGBF(SV_GfxBuffer* b, int x, int y, out double r, out double g, out double bl)
        {
            byte* p = b->data + y * b->bytesperline + x * BytesPerPixel(b->depth);
            if (b->depth == 48) { ushort* q = (ushort*)p; r = q[0] / 65535.0; g = q[1] / 65535.0; bl = q[2] / 65535.0; }
            else if (b->depth == 96) { float* f = (float*)p; r = f[0]; g = f[1]; bl = f[2]; }
            else { int ri, gi, bi; GetRGB(b, x, y, out ri, out gi, out bi); r = ri / 255.0; g = gi / 255.0; bl = bi / 255.0; }
        }
    }
}
