// Stand-in for the colour-management part of the native SView image library (svsup): ICC profiles
// read from JPEG (APP2), PNG (iCCP) and TIFF (tag 34675) files into the metadata record and written
// back into JPEG and PNG files, and the colour transforms, handed to LittleCMS (liblcms2.so.2).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Text;

namespace SView5
{
    public static unsafe partial class Module1
    {
        const string LCMS = "liblcms2.so.2";
        [DllImport(LCMS)] static extern IntPtr cmsOpenProfileFromMem(void* mem, uint size);
        [DllImport(LCMS)] static extern IntPtr cmsCreate_sRGBProfile();
        [DllImport(LCMS)] static extern int cmsCloseProfile(IntPtr p);
        [DllImport(LCMS)] static extern IntPtr cmsCreateTransform(IntPtr pin, uint fin, IntPtr pout, uint fout, uint intent, uint flags);
        [DllImport(LCMS)] static extern void cmsDoTransform(IntPtr t, void* src, void* dst, uint n);
        [DllImport(LCMS)] static extern void cmsDeleteTransform(IntPtr t);
        [DllImport(LCMS)] static extern uint cmsGetProfileInfoASCII(IntPtr p, int info, byte* lang, byte* country, byte* buf, uint size);
        [DllImport(LCMS)] static extern uint cmsGetColorSpace(IntPtr p);
        [DllImport(LCMS)] static extern uint cmsGetPCS(IntPtr p);
        [DllImport(LCMS)] static extern uint cmsGetDeviceClass(IntPtr p);
        [DllImport(LCMS)] static extern uint cmsGetHeaderRenderingIntent(IntPtr p);
        [DllImport(LCMS)] static extern double cmsGetProfileVersion(IntPtr p);
        [DllImport(LCMS)] static extern double* cmsReadTag(IntPtr p, uint sig);
        [DllImport(LCMS)] static extern IntPtr cmsBuildGamma(IntPtr context, double gamma);
        [DllImport(LCMS)] static extern void cmsFreeToneCurve(IntPtr curve);
        [DllImport(LCMS)] static extern IntPtr cmsCreateRGBProfile(double* whitepoint, double* primaries, IntPtr* curves);
        [DllImport(LCMS)] static extern int cmsSaveProfileToMem(IntPtr p, void* mem, uint* size);

        const uint SigRGB = 0x52474220, SigGray = 0x47524159;

        /// <summary>Transforms the image from an ICC profile (a handle) to sRGB: 16 no profile,
        /// 17 a profile that cannot be read or whose colour space is neither RGB nor grey.</summary>
        public static uint SVSUP_ApplyCMSProfile(SV_GfxBuffer* b, uint profile, uint length, int intent, int flags)
        {
            void* mem = HandleToPtr(profile);
            if (b == null) return 9;
            if (mem == null || length == 0) return 16;
            IntPtr p = cmsOpenProfileFromMem(mem, length);
            if (p == IntPtr.Zero) return 17;
            IntPtr srgb = cmsCreate_sRGBProfile();
            uint space = cmsGetColorSpace(p);
            // LittleCMS formats: float bit 22, colour space bits 16.., extra channels bits 7..,
            // channels bits 3.., bytes a channel bits 0..; palette entries carry their alpha as an extra.
            int bytes = b->depth <= 24 ? 1 : b->depth == 48 ? 2 : 4;
            uint fmt = (uint)((bytes == 4 ? 1 << 22 : 0) | (b->depth <= 8 ? 1 << 7 : 0) | bytes);
            uint fout = fmt | (4 << 16) | (3 << 3);
            uint fin = space == SigRGB ? fout : space == SigGray ? fmt + (2 << 7) | (3 << 16) | (1 << 3) : 0;
            IntPtr t = fin == 0 ? IntPtr.Zero : cmsCreateTransform(p, fin, srgb, fout, (uint)intent, 0);
            cmsCloseProfile(p);
            cmsCloseProfile(srgb);
            if (t == IntPtr.Zero) return 17;
            if (b->depth <= 8) cmsDoTransform(t, b->palette, b->palette, 256);
            else for (int y = 0; y < b->height; y++) cmsDoTransform(t, b->data + y * b->bytesperline, b->data + y * b->bytesperline, (uint)b->width);
            cmsDeleteTransform(t);
            return 0;
        }

        /// <summary>The image as a Bitmap shown through the current record's profile (the image
        /// itself unchanged); without a usable profile as SV_GfxBufferToBitmap draws it.</summary>
        public static Bitmap SV_GfxBufferToBitmapCMS(SV_GfxBuffer* b, int alpha)
        {
            SVOSpecialInfo* si = SV_GetMetaData();
            if (si == null || si->icc_profile == 0) return SV_GfxBufferToBitmap(b, alpha);
            SV_GfxBuffer* c = SV_CopyGfxBuffer(b);
            SVSUP_ApplyCMSProfile(c, si->icc_profile, (uint)si->icc_len, 0, 0);
            Bitmap bmp = SV_GfxBufferToBitmap(c, alpha);
            SV_FreeGfxBuffer(c);
            return bmp;
        }

        /// <summary>An RGB profile of tone-curve gamma and the white point and primaries as xyY
        /// (nine values: white, red, green, blue); a handle to its bytes, 0 when the values give none.</summary>
        public static uint SVSUP_CreateCMSProfile(double gamma, double[] xyY, out int length)
        {
            double* v = stackalloc double[12];
            IntPtr* curves = stackalloc IntPtr[3];
            for (int i = 0; i < 12; i++) v[i] = xyY[i];
            curves[0] = curves[1] = curves[2] = cmsBuildGamma(IntPtr.Zero, gamma);
            IntPtr p = cmsCreateRGBProfile(v, v + 3, curves);
            cmsFreeToneCurve(curves[0]);
            length = 0;
            if (p == IntPtr.Zero) return 0;
            uint n = 0;
            cmsSaveProfileToMem(p, null, &n);
            void* mem = AllocVec(n, 0);
            cmsSaveProfileToMem(p, mem, &n);
            cmsCloseProfile(p);
            length = (int)n;
            return Handle(mem);
        }

        /// <summary>Description, version, device class, colour space, connection space, rendering
        /// intent, white point and size of a profile; null when it cannot be read.</summary>
        public static string[] SVSUP_GetCMSProfileInfo(uint profile, uint length)
        {
            void* mem = HandleToPtr(profile);
            IntPtr p = mem == null ? IntPtr.Zero : cmsOpenProfileFromMem(mem, length);
            if (p == IntPtr.Zero) return null;
            byte* s = stackalloc byte[256];
            byte* lang = stackalloc byte[6];
            lang[0] = (byte)'e'; lang[1] = (byte)'n'; lang[2] = 0; lang[3] = (byte)'U'; lang[4] = (byte)'S'; lang[5] = 0;
            s[0] = 0;
            cmsGetProfileInfoASCII(p, 0, lang, lang + 3, s, 256);
            double* wp = cmsReadTag(p, 0x77747074);
            uint c = cmsGetDeviceClass(p), intent = cmsGetHeaderRenderingIntent(p);
            string[] classes = { "scnr", "Input", "mntr", "Display", "prtr", "Output", "link", "Device Link",
                "spac", "Color Space", "abst", "Abstract", "nmcl", "Named Color" };
            string[] intents = { "Perceptual", "Relative Colorimetric", "Saturation", "Absolute Colorimetric" };
            string cls = Sig(c);
            for (int i = 0; i < classes.Length; i += 2) if (classes[i] == cls) cls += " (" + classes[i + 1] + ")";
            string[] info = { _chartostring(s), cmsGetProfileVersion(p).ToString("0.0#", System.Globalization.CultureInfo.InvariantCulture),
                cls, Sig(cmsGetColorSpace(p)), Sig(cmsGetPCS(p)), intent < 4 ? intents[intent] : "" + intent,
                wp == null ? "-" : string.Format(System.Globalization.CultureInfo.InvariantCulture, "X {0:0.0000} Y {1:0.0000} Z {2:0.0000}", wp[0], wp[1], wp[2]),
                length + " bytes" };
            cmsCloseProfile(p);
            return info;
        }

        static string Sig(uint s)
        {
            return Encoding.ASCII.GetString(new[] { (byte)(s >> 24), (byte)(s >> 16), (byte)(s >> 8), (byte)s }).Trim();
        }

        // ---- ICC profiles in files ----
        /// <summary>The profile the file bytes hold (JPEG APP2, PNG iCCP, TIFF tag 34675) into the
        /// current record; a damaged file gives no profile.</summary>
        static void LoadICCProfile(byte[] f)
        {
            SVOSpecialInfo* si = metas[cur_slot];
            byte[] icc = null;
            try
            {
                if (f[0] == 0xFF && f[1] == 0xD8) icc = JpegICC(f);
                else if (f[0] == 0x89 && f[1] == 'P') icc = PngICC(f);
                else if ((f[0] == 'I' && f[1] == 'I') || (f[0] == 'M' && f[1] == 'M')) icc = TiffICC(f);
            }
            catch (Exception) { icc = null; }
            if (si == null || icc == null || icc.Length == 0) return;
            byte* m = (byte*)AllocVec((uint)icc.Length, 0);
            Marshal.Copy(icc, 0, (IntPtr)m, icc.Length);
            si->icc_profile = Handle(m);
            si->icc_len = icc.Length;
        }

        static byte[] JpegICC(byte[] f)
        {
            SortedDictionary<int, byte[]> parts = new SortedDictionary<int, byte[]>();
            for (int i = 2; i + 4 <= f.Length && f[i] == 0xFF && f[i + 1] != 0xDA; i += 2 + (f[i + 2] << 8 | f[i + 3]))
            {
                int len = f[i + 2] << 8 | f[i + 3];
                if (f[i + 1] == 0xE2 && len > 16 && Encoding.ASCII.GetString(f, i + 4, 12) == "ICC_PROFILE\0")
                    parts[f[i + 16]] = Sub(f, i + 18, len - 16);
            }
            if (parts.Count == 0) return null;
            MemoryStream ms = new MemoryStream();
            foreach (byte[] p in parts.Values) ms.Write(p, 0, p.Length);
            return ms.ToArray();
        }

        static byte[] PngICC(byte[] f)
        {
            for (int i = 8; i + 12 <= f.Length; i += 12 + BE32(f, i))
            {
                string type = Encoding.ASCII.GetString(f, i + 4, 4);
                if (type == "IDAT") break;
                if (type != "iCCP") continue;
                int n = i + 8;
                while (f[n] != 0) n++;
                // name, 0, compression method, then zlib: its 2-byte header before the deflate data
                MemoryStream ms = new MemoryStream();
                using (DeflateStream ds = new DeflateStream(new MemoryStream(f, n + 4, i + 8 + BE32(f, i) - n - 4), CompressionMode.Decompress))
                    ds.CopyTo(ms);
                return ms.ToArray();
            }
            return null;
        }

        static byte[] TiffICC(byte[] f)
        {
            bool le = f[0] == 'I';
            Func<int, int> u16 = o => le ? f[o] | f[o + 1] << 8 : f[o] << 8 | f[o + 1];
            Func<int, int> u32 = o => le ? u16(o) | u16(o + 2) << 16 : u16(o) << 16 | u16(o + 2);
            int ifd = u32(4);
            for (int k = 0, n = u16(ifd); k < n; k++)
            {
                int e = ifd + 2 + 12 * k;
                if (u16(e) == 34675) return Sub(f, u32(e + 4) <= 4 ? e + 8 : u32(e + 8), u32(e + 4));
            }
            return null;
        }

        /// <summary>Writes the current record's profile into the JPEG or PNG file just saved: 0, or 5
        /// when the file cannot be rewritten.</summary>
        static uint SaveICCProfile(string file)
        {
            SVOSpecialInfo* si = metas[cur_slot];
            if (si == null || si->icc_profile == 0) return 0;
            byte[] icc = new byte[si->icc_len];
            Marshal.Copy((IntPtr)HandleToPtr(si->icc_profile), icc, 0, icc.Length);
            byte[] f;
            try { f = File.ReadAllBytes(file); } catch (Exception) { return 5; }
            MemoryStream ms = new MemoryStream();
            int at;
            if (f[0] == 0xFF && f[1] == 0xD8)
            {
                // after SOI and a JFIF APP0; chunks of at most 65519 bytes, numbered from 1
                at = f[3] == 0xE0 ? 4 + (f[4] << 8 | f[5]) : 2;
                int count = (icc.Length + 65518) / 65519;
                ms.Write(f, 0, at);
                for (int k = 0; k < count; k++)
                {
                    int len = Math.Min(65519, icc.Length - k * 65519);
                    ms.Write(new byte[] { 0xFF, 0xE2, (byte)((len + 16) >> 8), (byte)(len + 16) }, 0, 4);
                    ms.Write(Encoding.ASCII.GetBytes("ICC_PROFILE\0"), 0, 12);
                    ms.WriteByte((byte)(k + 1)); ms.WriteByte((byte)count);
                    ms.Write(icc, k * 65519, len);
                }
            }
            else if (f[0] == 0x89 && f[1] == 'P')
            {
                // after IHDR: "ICC Profile", 0, method 0, zlib (header, deflate, Adler-32)
                at = 33;
                MemoryStream z = new MemoryStream();
                byte[] head = Encoding.ASCII.GetBytes("iCCPICC Profile\0\0");
                z.Write(head, 0, head.Length);
                z.WriteByte(0x78); z.WriteByte(0x9C);
                using (DeflateStream ds = new DeflateStream(z, CompressionMode.Compress, true)) ds.Write(icc, 0, icc.Length);
                uint a = 1, b = 0;
                foreach (byte c in icc) { a = (a + c) % 65521; b = (b + a) % 65521; }
                z.Write(BE(b << 16 | a), 0, 4);
                byte[] chunk = z.ToArray();
                ms.Write(f, 0, at);
                ms.Write(BE((uint)chunk.Length - 4), 0, 4);
                ms.Write(chunk, 0, chunk.Length);
                ms.Write(BE(Crc32(chunk)), 0, 4);
            }
            else return 0;
            ms.Write(f, at, f.Length - at);
            try { File.WriteAllBytes(file, ms.ToArray()); } catch (Exception) { return 5; }
            return 0;
        }

        static byte[] Sub(byte[] f, int o, int n) { byte[] r = new byte[n]; Array.Copy(f, o, r, 0, n); return r; }
        static int BE32(byte[] f, int o) { return f[o] << 24 | f[o + 1] << 16 | f[o + 2] << 8 | f[o + 3]; }
        static byte[] BE(uint v) { return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }

        static uint Crc32(byte[] d)
        {
            uint c = 0xFFFFFFFF;
            foreach (byte x in d)
            {
                c ^= x;
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
            }
            return ~c;
        }
    }
}
