// Stand-in for the native SView image library's metadata code: reads EXIF, XMP, IPTC, comments,
// texts, GeoTIFF and orientation from JPEG, PNG and TIFF files into the record (SVOSpecialInfo),
// writes them back into JPEG and PNG files on save, and the "RawMeta" saver and loader of single
// blobs. The ICC profile is not handled here. See ../shared/DESIGN.md.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace SView5
{
    public static unsafe partial class Module1
    {
        public static readonly string[] RawMetaTypes = { "EXIF", "IPTC", "XMP", "GeoTIFF" };
        const string XmpNs = "http://ns.adobe.com/xap/1.0/\0";
        const string IptcKey = "Raw profile type iptc";
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        /// <summary>The saver array with the RawMeta saver (sub-types EXIF, IPTC, XMP, GeoTIFF) added.</summary>
        static SVObject** WithRawMeta(SVObject** savers)
        {
            int n = 0;
            while (savers[n] != null) n++;
            SVObject** arr = (SVObject**)AllocVec((uint)(sizeof(SVObject*) * (n + 2)), 1);
            for (int i = 0; i < n; i++) arr[i] = savers[i];
            SVObject* o = (SVObject*)AllocVec((uint)sizeof(SVObject), 1);
            o->Name = _stringtochar("RawMeta");
            o->Info = _stringtochar("Writes one metadata block of the image (EXIF, IPTC, XMP or GeoTIFF) alone.");
            o->Ext = _stringtochar("meta");
            o->Flags = 2;
            o->SubNum = RawMetaTypes.Length;
            o->SubNames = (sbyte**)AllocVec((uint)(sizeof(sbyte*) * (RawMetaTypes.Length + 1)), 1);
            for (int i = 0; i < RawMetaTypes.Length; i++) o->SubNames[i] = _stringtochar(RawMetaTypes[i]);
            arr[n] = o;
            FreeVec(savers);
            return arr;
        }

        // ---- reading ----
        static byte* Blob(byte[] f, int at, int n)
        {
            byte* b = (byte*)AllocVec((uint)n + 1, 1);
            System.Runtime.InteropServices.Marshal.Copy(f, at, (IntPtr)b, n);
            return b;
        }

        static byte* Text(string s) { return s.Trim('\0', ' ').Length == 0 ? null : (byte*)_stringtochar(s.Trim('\0', ' ')); }

        public static byte[] ToArray(byte* p, int n)
        {
            byte[] b = new byte[n];
            if (n > 0) System.Runtime.InteropServices.Marshal.Copy((IntPtr)p, b, 0, n);
            return b;
        }

        static bool Starts(byte[] f, int at, string s)
        {
            if (at + s.Length > f.Length) return false;
            for (int i = 0; i < s.Length; i++) if (f[at + i] != s[i]) return false;
            return true;
        }

        /// <summary>Fills the record from the file's bytes (JPEG, PNG or TIFF).</summary>
        static void ReadMeta(byte[] f, SVOSpecialInfo* si)
        {
            if (si == null || f.Length < 8) return;
            if (f[0] == 0xFF && f[1] == 0xD8) ReadJpeg(f, si);
            else if (f[0] == 0x89 && Starts(f, 1, "PNG")) ReadPng(f, si);
            else if (Starts(f, 0, "II*\0") || Starts(f, 0, "MM\0*")) ReadTiff(f, si);
            ExifToRecord(si);
        }

        static void ReadJpeg(byte[] f, SVOSpecialInfo* si)
        {
            int p = 2;
            while (p + 4 <= f.Length && f[p] == 0xFF)
            {
                int m = f[p + 1];
                if (m == 0xFF || m == 0x01 || (m >= 0xD0 && m <= 0xD8)) { p += m == 0xFF ? 1 : 2; continue; }
                if (m == 0xDA || m == 0xD9) break;
                int d = p + 4, n = (f[p + 2] << 8 | f[p + 3]) - 2;
                if (n < 0 || d + n > f.Length) break;
                if (m == 0xE1 && Starts(f, d, "Exif\0\0") && si->Exif == null) { si->Exif = Blob(f, d, n); si->ExifLen = n; }
                else if (m == 0xE1 && Starts(f, d, XmpNs) && si->Xmp == null)
                { si->XmpLen = n - XmpNs.Length; si->Xmp = Blob(f, d + XmpNs.Length, si->XmpLen); }
                else if (m == 0xED && Starts(f, d, "Photoshop 3.0\0")) Read8BIM(f, d + 14, d + n, si);
                else if (m == 0xFE && si->Anno == null) si->Anno = Text(Encoding.UTF8.GetString(f, d, n));
                else if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC && si->CompDetails == null && n >= 8)
                {
                    string kind = (m & 3) == 0 ? "baseline" : (m & 3) == 1 ? "extended" : (m & 3) == 2 ? "progressive" : "lossless";
                    SetCompDetails(si, "JPEG " + kind + ((m & 8) != 0 ? " arithmetic" : " Huffman") + ", " + f[d] + " bit, " +
                        f[d + 5] + " component(s), sampling " + (f[d + 7] >> 4) + "x" + (f[d + 7] & 15));
                }
                p = d + n;
            }
        }

        static void SetCompDetails(SVOSpecialInfo* si, string s)
        {
            si->CompDetails = Text(s);
            si->CompDetailsLen = s.Length;
        }

        /// <summary>Photoshop image resources: resource 0x0404 holds the IPTC datasets.</summary>
        static void Read8BIM(byte[] f, int p, int end, SVOSpecialInfo* si)
        {
            while (p + 12 <= end && Starts(f, p, "8BIM"))
            {
                int id = f[p + 4] << 8 | f[p + 5];
                int q = p + 6 + ((f[p + 6] + 2) & ~1);
                if (q + 4 > end) return;
                int n = f[q] << 24 | f[q + 1] << 16 | f[q + 2] << 8 | f[q + 3];
                if (n < 0 || q + 4 + n > end) return;
                if (id == 0x0404 && si->Iptc == null) { si->Iptc = Blob(f, q + 4, n); si->IptcLen = n; }
                p = q + 4 + ((n + 1) & ~1);
            }
        }

        static void ReadPng(byte[] f, SVOSpecialInfo* si)
        {
            int p = 8, more = 0;
            while (p + 12 <= f.Length)
            {
                int n = f[p] << 24 | f[p + 1] << 16 | f[p + 2] << 8 | f[p + 3];
                if (n < 0 || p + 12 + n > f.Length) break;
                string type = Latin1.GetString(f, p + 4, 4);
                int d = p + 8;
                if (type == "IHDR")
                    SetCompDetails(si, "PNG deflate, " + f[d + 8] + " bit, colour type " + f[d + 9] + (f[d + 12] == 1 ? ", Adam7 interlaced" : ""));
                else if (type == "eXIf" && si->Exif == null)
                {
                    si->ExifLen = n + 6;
                    si->Exif = (byte*)AllocVec((uint)n + 7, 1);
                    for (int i = 0; i < 4; i++) si->Exif[i] = (byte)"Exif"[i];
                    System.Runtime.InteropServices.Marshal.Copy(f, d, (IntPtr)(si->Exif + 6), n);
                }
                else if (type == "tEXt" || type == "zTXt" || type == "iTXt")
                {
                    int k = Array.IndexOf(f, (byte)0, d, n);
                    if (k < 0) { p += 12 + n; continue; }
                    string key = Latin1.GetString(f, d, k - d), text;
                    if (type == "tEXt") text = Latin1.GetString(f, k + 1, d + n - k - 1);
                    else if (type == "zTXt") text = Latin1.GetString(Inflate(f, k + 2, d + n - k - 2));
                    else
                    {
                        int l = Array.IndexOf(f, (byte)0, k + 3, d + n - k - 3);
                        l = Array.IndexOf(f, (byte)0, l + 1, d + n - l - 1) + 1;
                        text = Encoding.UTF8.GetString(f[k + 1] != 0 ? Inflate(f, l, d + n - l) : SubArray(f, l, d + n - l));
                    }
                    PngText(si, key, text, ref more);
                }
                p += 12 + n;
            }
        }

        static byte[] SubArray(byte[] f, int at, int n) { byte[] b = new byte[n]; Array.Copy(f, at, b, 0, n); return b; }

        /// <summary>zlib data: the 2-byte header skipped, the deflate stream inflated.</summary>
        static byte[] Inflate(byte[] f, int at, int n)
        {
            using (MemoryStream o = new MemoryStream())
            using (DeflateStream z = new DeflateStream(new MemoryStream(f, at + 2, n - 2), CompressionMode.Decompress))
            {
                z.CopyTo(o);
                return o.ToArray();
            }
        }

        static void PngText(SVOSpecialInfo* si, string key, string text, ref int more)
        {
            byte[] b;
            if (key == "Comment" && si->Anno == null) si->Anno = Text(text);
            else if ((key == "Author" || key == "Artist") && si->Auth == null) si->Auth = Text(text);
            else if (key == "Copyright" && si->Copy == null) si->Copy = Text(text);
            else if (key == "Title" && si->Name == null) si->Name = Text(text);
            else if (key == "XML:com.adobe.xmp" && si->Xmp == null)
            { b = Encoding.UTF8.GetBytes(text); si->Xmp = Blob(b, 0, b.Length); si->XmpLen = b.Length; }
            else if (key == IptcKey && si->Iptc == null && (b = FromHexProfile(text)) != null)
            { si->Iptc = Blob(b, 0, b.Length); si->IptcLen = b.Length; }
            else if (more < 4)
            {
                byte* t = Text(key + ": " + text);
                if (more == 0) si->More1 = t; else if (more == 1) si->More2 = t; else if (more == 2) si->More3 = t; else si->More4 = t;
                more++;
            }
        }

        /// <summary>ImageMagick's raw profile text: "\nname\n  length\nhex digits...".</summary>
        static byte[] FromHexProfile(string s)
        {
            string[] parts = s.Split(new[] { '\n' }, 4, StringSplitOptions.RemoveEmptyEntries);
            int n;
            if (parts.Length < 3 || !int.TryParse(parts[1].Trim(), out n)) return null;
            string hex = (parts[2] + (parts.Length > 3 ? parts[3] : "")).Replace("\n", "").Replace(" ", "");
            if (hex.Length < 2 * n) return null;
            byte[] b = new byte[n];
            for (int i = 0; i < n; i++) b[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            return b;
        }

        static int TypeSize(int t) { return t == 3 || t == 8 ? 2 : t == 4 || t == 9 || t == 11 ? 4 : t == 5 || t == 10 || t == 12 ? 8 : 1; }
        static readonly int[] GeoTags = { 33550, 33922, 34264, 34735, 34736, 34737 };

        /// <summary>The GeoTIFF tags of the record, a line each: name and values.</summary>
        public static string[] SV_GeoTIFFLines(SVOSpecialInfo* si)
        {
            List<string> l = new List<string>();
            if (si == null || si->GeoTIFF == null) return l.ToArray();
            byte* fp = si->GeoTIFF;
            string[] names = { "ModelPixelScale", "ModelTiepoint", "ModelTransformation", "GeoKeyDirectory", "GeoDoubleParams", "GeoAsciiParams" };
            int order = fp[0] == 'I' ? 1 : 0;
            long ifd = Get(fp + 4, 4, order);
            int count = (int)Get(fp + ifd, 2, order);
            for (int i = 0; i < count; i++)
            {
                byte* e = fp + ifd + 2 + 12 * i;
                int tag = (int)Get(e, 2, order), type = (int)Get(e + 2, 2, order), n = (int)Get(e + 4, 4, order);
                byte* v = n * TypeSize(type) <= 4 ? e + 8 : fp + Get(e + 8, 4, order);
                StringBuilder t = new StringBuilder();
                if (type == 2) t.Append(new string((sbyte*)v, 0, n).TrimEnd('\0'));
                for (int k = 0; type != 2 && k < n; k++)
                {
                    if (type == 12) { long bits = Get(v + 8 * k, 8, order); t.Append(BitConverter.Int64BitsToDouble(bits).ToString(System.Globalization.CultureInfo.InvariantCulture)); }
                    else t.Append(Get(v + TypeSize(type) * k, TypeSize(type), order));
                    t.Append(' ');
                }
                int ix = Array.IndexOf(GeoTags, tag);
                l.Add((ix >= 0 ? names[ix] : "Tag " + tag) + ": " + t.ToString().Trim());
            }
            return l.ToArray();
        }

        /// <summary>IFD0 of a TIFF: texts, orientation, compression, XMP, IPTC, EXIF and GPS
        /// (through libexif) and the GeoTIFF tags (kept as a TIFF structure of their own).</summary>
        static void ReadTiff(byte[] f, SVOSpecialInfo* si)
        {
            int order = f[0] == 'I' ? 1 : 0;
            List<KeyValuePair<int[], byte[]>> geo = new List<KeyValuePair<int[], byte[]>>();
            bool exif = false;
            fixed (byte* fp = f)
            {
                long ifd = Get(fp + 4, 4, order);
                if (ifd < 8 || ifd + 2 > f.Length) return;
                int count = (int)Get(fp + ifd, 2, order);
                for (int i = 0; i < count && ifd + 14 + 12 * i <= f.Length; i++)
                {
                    byte* e = fp + ifd + 2 + 12 * i;
                    int tag = (int)Get(e, 2, order), type = (int)Get(e + 2, 2, order), n = (int)Get(e + 4, 4, order);
                    int size = n * TypeSize(type);
                    long at = size <= 4 ? ifd + 2 + 12 * i + 8 : Get(e + 8, 4, order);
                    if (size < 0 || at + size > f.Length) continue;
                    if (Array.IndexOf(GeoTags, tag) >= 0) geo.Add(new KeyValuePair<int[], byte[]>(new[] { tag, type, n }, SubArray(f, (int)at, size)));
                    if (tag == 270 && si->Name == null) si->Name = Text(Encoding.UTF8.GetString(f, (int)at, size));
                    else if (tag == 315 && si->Auth == null) si->Auth = Text(Encoding.UTF8.GetString(f, (int)at, size));
                    else if (tag == 33432 && si->Copy == null) si->Copy = Text(Encoding.UTF8.GetString(f, (int)at, size));
                    else if (tag == 274 && si->Orient == 0) si->Orient = (int)Get(fp + at, 2, order);
                    else if (tag == 259) SetCompDetails(si, "TIFF compression " + Get(fp + at, 2, order) + " (1 none, 5 LZW, 7 JPEG, 8 Deflate, 32773 PackBits)");
                    else if (tag == 700 && si->Xmp == null) { si->Xmp = Blob(f, (int)at, size); si->XmpLen = size; }
                    else if (tag == 33723 && si->Iptc == null) { si->Iptc = Blob(f, (int)at, size); si->IptcLen = size; }
                    else if (tag == 34665 || tag == 34853) exif = true;
                }
                if (geo.Count > 0 && si->GeoTIFF == null)
                {
                    byte[] g = MiniTiff(geo, order);
                    si->GeoTIFF = Blob(g, 0, g.Length);
                    si->GeoTIFFLen = g.Length;
                }
                if (!exif || si->Exif != null) return;
                byte[] x = new byte[f.Length + 6];
                Encoding.ASCII.GetBytes("Exif").CopyTo(x, 0);
                f.CopyTo(x, 6);
                fixed (byte* xp = x)
                {
                    _ExifData* ed = ExifLoad(xp, x.Length);
                    foreach (int t in new[] { 273, 279, 324, 325, 700, 33723, 34675, 33550, 33922, 34264, 34735, 34736, 34737 })
                    {
                        _ExifEntry* en = exif_content_get_entry(ExifIfd(ed, 0), t);
                        if (en != null) exif_content_remove_entry(ExifIfd(ed, 0), en);
                    }
                    int len;
                    si->Exif = ExifSave(ed, out len);
                    si->ExifLen = len;
                    exif_data_unref(ed);
                }
            }
        }

        /// <summary>A TIFF structure holding one IFD with the given entries (tag, type, count; value bytes).</summary>
        static byte[] MiniTiff(List<KeyValuePair<int[], byte[]>> es, int order)
        {
            int data = 8 + 2 + 12 * es.Count + 4, size = data;
            foreach (var e in es) size += e.Value.Length > 4 ? (e.Value.Length + 1) & ~1 : 0;
            byte[] b = new byte[size];
            b[0] = b[1] = (byte)(order == 1 ? 'I' : 'M');
            Put(b, 2, 42, 2, order); Put(b, 4, 8, 4, order); Put(b, 8, es.Count, 2, order);
            for (int i = 0; i < es.Count; i++)
            {
                int at = 10 + 12 * i;
                Put(b, at, es[i].Key[0], 2, order); Put(b, at + 2, es[i].Key[1], 2, order); Put(b, at + 4, es[i].Key[2], 4, order);
                if (es[i].Value.Length <= 4) { es[i].Value.CopyTo(b, at + 8); continue; }
                Put(b, at + 8, data, 4, order);
                es[i].Value.CopyTo(b, data);
                data += (es[i].Value.Length + 1) & ~1;
            }
            return b;
        }

        static string ExifText(_ExifData* ed, int tag)
        {
            _ExifEntry* e = exif_content_get_entry(ExifIfd(ed, 0), tag);
            return e == null || e->data == null ? "" : Encoding.UTF8.GetString(ToArray(e->data, (int)e->size));
        }

        /// <summary>Orientation, Artist, Copyright and ImageDescription from the EXIF blob into the
        /// record's fields that are still empty.</summary>
        static void ExifToRecord(SVOSpecialInfo* si)
        {
            if (si->Exif == null) return;
            _ExifData* ed = ExifLoad(si->Exif, si->ExifLen);
            _ExifEntry* e = exif_content_get_entry(ExifIfd(ed, 0), 0x112);
            if (e != null && si->Orient == 0 && e->components > 0) si->Orient = (int)ExifNumber(e, 0, exif_data_get_byte_order(ed));
            if (si->Auth == null) si->Auth = Text(ExifText(ed, 0x13B));
            if (si->Copy == null) si->Copy = Text(ExifText(ed, 0x8298));
            if (si->Name == null) si->Name = Text(ExifText(ed, 0x10E));
            exif_data_unref(ed);
        }

        /// <summary>libexif's data as the record's EXIF blob; the record's field that mirrors tag
        /// (orientation, author, copyright, name) follows it.</summary>
        public static void SV_SetExif(SVOSpecialInfo* si, _ExifData* ed, int tag)
        {
            int len;
            byte* b = ExifSave(ed, out len);
            FreeVec(si->Exif);
            si->Exif = b;
            si->ExifLen = len;
            if (tag == 0x112) { si->Orient = 0; }
            else if (tag == 0x13B) { FreeVec(si->Auth); si->Auth = null; }
            else if (tag == 0x8298) { FreeVec(si->Copy); si->Copy = null; }
            else if (tag == 0x10E) { FreeVec(si->Name); si->Name = null; }
            ExifToRecord(si);
        }

        // ---- writing ----
        /// <summary>The EXIF blob to write: the record's blob with orientation, author, copyright and
        /// name set from the record (removed where the record has none); null when nothing is left.</summary>
        static byte[] ExifFromRecord(SVOSpecialInfo* si)
        {
            if (si->Exif == null && si->Orient == 0 && si->Auth == null && si->Copy == null && si->Name == null) return null;
            _ExifData* ed = ExifLoad(si->Exif, si->ExifLen);
            int order = exif_data_get_byte_order(ed);
            int[] tags = { 0x112, 0x13B, 0x8298, 0x10E };
            byte*[] texts = { null, si->Auth, si->Copy, si->Name };
            for (int i = 0; i < tags.Length; i++)
            {
                bool set = i == 0 ? si->Orient != 0 : texts[i] != null;
                _ExifEntry* e = exif_content_get_entry(ExifIfd(ed, 0), tags[i]);
                if (!set) { if (e != null) exif_content_remove_entry(ExifIfd(ed, 0), e); continue; }
                byte[] v;
                if (i == 0) { v = new byte[2]; Put(v, 0, si->Orient, 2, order); }
                else v = Encoding.UTF8.GetBytes(_chartostring(texts[i]) + "\0");
                ExifSetData(ExifEntryOf(ed, 0, tags[i]), v, i == 0 ? 3 : 2, i == 0 ? 1 : v.Length);
            }
            int len;
            byte* b = ExifSave(ed, out len);
            exif_data_unref(ed);
            byte[] r = b == null || len <= 6 ? null : ToArray(b, len);
            FreeVec(b);
            return r;
        }

        static void Segment(MemoryStream o, int marker, byte[] head, byte[] data, int len)
        {
            int n = head.Length + len + 2;
            if (n > 65535) return;
            o.WriteByte(0xFF); o.WriteByte((byte)marker); o.WriteByte((byte)(n >> 8)); o.WriteByte((byte)n);
            o.Write(head, 0, head.Length);
            o.Write(data, 0, len);
        }

        /// <summary>A JPEG file with its APP1 (EXIF, XMP), APP13 (IPTC) and COM segments replaced by the record's.</summary>
        static byte[] WriteJpegMeta(byte[] f, SVOSpecialInfo* si)
        {
            MemoryStream o = new MemoryStream();
            o.Write(f, 0, 2);
            int p = 2;
            bool done = false;
            while (p + 4 <= f.Length && f[p] == 0xFF && f[p + 1] != 0xDA)
            {
                int m = f[p + 1], n = f[p + 2] << 8 | f[p + 3];
                if (!done && m != 0xE0)
                {
                    done = true;
                    byte[] x = ExifFromRecord(si);
                    if (x != null) Segment(o, 0xE1, new byte[0], x, x.Length);
                    if (si->Xmp != null) Segment(o, 0xE1, Latin1.GetBytes(XmpNs), ToArray(si->Xmp, si->XmpLen), si->XmpLen);
                    if (si->Iptc != null)
                    {
                        byte[] h = new byte[26];
                        Latin1.GetBytes("Photoshop 3.0\08BIM\u0004\u0004").CopyTo(h, 0);
                        Put(h, 22, si->IptcLen, 4, 0);
                        Segment(o, 0xED, h, ToArray(si->Iptc, si->IptcLen + (si->IptcLen & 1)), si->IptcLen + (si->IptcLen & 1));
                    }
                    if (si->Anno != null) { byte[] a = Encoding.UTF8.GetBytes(_chartostring(si->Anno)); Segment(o, 0xFE, new byte[0], a, a.Length); }
                }
                if (m != 0xE1 && m != 0xED && m != 0xFE) o.Write(f, p, n + 2);
                p += n + 2;
            }
            o.Write(f, p, f.Length - p);
            return o.ToArray();
        }

        static uint Crc(byte[] b, int at, int n)
        {
            uint c = 0xFFFFFFFF;
            for (int i = at; i < at + n; i++)
            {
                c ^= b[i];
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
            }
            return ~c;
        }

        static void Chunk(MemoryStream o, string type, byte[] data)
        {
            byte[] c = new byte[data.Length + 12];
            Put(c, 0, data.Length, 4, 0);
            Latin1.GetBytes(type).CopyTo(c, 4);
            data.CopyTo(c, 8);
            Put(c, 8 + data.Length, Crc(c, 4, data.Length + 4), 4, 0);
            o.Write(c, 0, c.Length);
        }

        static void TextChunk(MemoryStream o, string key, byte* text)
        {
            if (text != null) Chunk(o, "tEXt", Latin1.GetBytes(key + "\0" + _chartostring(text)));
        }

        /// <summary>A PNG file with the record's texts (tEXt), XMP (iTXt), EXIF (eXIf) and IPTC (raw
        /// profile text) after IHDR in place of its own text and EXIF chunks.</summary>
        static byte[] WritePngMeta(byte[] f, SVOSpecialInfo* si)
        {
            MemoryStream o = new MemoryStream();
            o.Write(f, 0, 8);
            for (int p = 8; p + 12 <= f.Length;)
            {
                int n = f[p] << 24 | f[p + 1] << 16 | f[p + 2] << 8 | f[p + 3];
                string type = Latin1.GetString(f, p + 4, 4);
                if (type != "tEXt" && type != "zTXt" && type != "iTXt" && type != "eXIf") o.Write(f, p, n + 12);
                p += n + 12;
                if (type != "IHDR") continue;
                TextChunk(o, "Comment", si->Anno); TextChunk(o, "Author", si->Auth);
                TextChunk(o, "Copyright", si->Copy); TextChunk(o, "Title", si->Name);
                if (si->Xmp != null)
                {
                    byte[] k = Latin1.GetBytes("XML:com.adobe.xmp\0\0\0\0\0");
                    byte[] d = new byte[k.Length + si->XmpLen];
                    k.CopyTo(d, 0);
                    ToArray(si->Xmp, si->XmpLen).CopyTo(d, k.Length);
                    Chunk(o, "iTXt", d);
                }
                byte[] x = ExifFromRecord(si);
                if (x != null) Chunk(o, "eXIf", SubArray(x, 6, x.Length - 6));
                if (si->Iptc != null)
                {
                    StringBuilder s = new StringBuilder(IptcKey + "\0\niptc\n" + si->IptcLen.ToString().PadLeft(8) + "\n");
                    for (int i = 0; i < si->IptcLen; i++) s.Append(si->Iptc[i].ToString("x2") + (i % 36 == 35 ? "\n" : ""));
                    Chunk(o, "tEXt", Latin1.GetBytes(s.ToString() + "\n"));
                }
            }
            return o.ToArray();
        }

        /// <summary>SV_Save's RawMeta part: answers true with the result in ret when info names the
        /// "RawMeta" saver ("RawMeta;EXIF", ...; sub-types RawMetaTypes).</summary>
        static bool SaveMetaHook(sbyte* name, uint flags, sbyte* info, out uint ret)
        {
            string[] saver = (info != null ? _chartostring(info) : Path.GetExtension(_chartostring(name)).TrimStart('.')).Split(new[] { ';' }, 2);
            ret = 0;
            if (!saver[0].Equals("RawMeta", StringComparison.OrdinalIgnoreCase) && !saver[0].Equals("meta", StringComparison.OrdinalIgnoreCase)) return false;
            ret = SaveRawMeta(_chartostring(name), Array.FindIndex(RawMetaTypes, t => saver.Length > 1 && t.Equals(saver[1], StringComparison.OrdinalIgnoreCase)));
            return true;
        }

        /// <summary>After SV_Save wrote a JPEG or PNG file (flags bit 0): the record written into it.</summary>
        static partial void SaveMetaData(string file, uint flags)
        {
            SVOSpecialInfo* si = metas[cur_slot];
            if ((flags & 1) == 0 || si == null) return;
            try
            {
                byte[] f = File.ReadAllBytes(file);
                if (f.Length > 8 && f[0] == 0xFF && f[1] == 0xD8) File.WriteAllBytes(file, WriteJpegMeta(f, si));
                else if (f.Length > 8 && f[0] == 0x89 && Starts(f, 1, "PNG")) File.WriteAllBytes(file, WritePngMeta(f, si));
            }
            catch (IOException) { }
        }

        /// <summary>The blob of a RawMeta sub-type (0 EXIF, 1 IPTC, 2 XMP, 3 GeoTIFF) or null.</summary>
        public static byte* SV_GetRawMeta(SVOSpecialInfo* si, int sub, out int len)
        {
            len = 0;
            if (si == null) return null;
            switch (sub)
            {
                case 0: len = si->ExifLen; return si->Exif;
                case 1: len = si->IptcLen; return si->Iptc;
                case 2: if (si->Xmp != null) { len = si->XmpLen; return si->Xmp; } len = si->EmbeddedXmpLen; return si->EmbeddedXmp;
                case 3: len = si->GeoTIFFLen; return si->GeoTIFF;
            }
            return null;
        }

        /// <summary>The RawMeta saver: writes one blob of the current image's record alone.</summary>
        static uint SaveRawMeta(string file, int sub)
        {
            if (slots[cur_slot] == null) return 9;
            if (sub < 0 || sub >= RawMetaTypes.Length) return 12;
            int len;
            byte* b = SV_GetRawMeta(metas[cur_slot], sub, out len);
            if (b == null || len <= 0) return 15;
            try { File.WriteAllBytes(file, ToArray(b, len)); } catch (Exception) { return 5; }
            return 0;
        }

        /// <summary>Reads a file into one blob of the current image's record (RawMeta sub-type, see
        /// SV_GetRawMeta), after an unlink: 0 done, 2 no file, 9 no image, 15 no record.</summary>
        public static uint SV_LoadRawMeta(sbyte* name, int sub)
        {
            string file = _chartostring(name);
            if (slots[cur_slot] == null) return 9;
            if (!File.Exists(file)) return 2;
            if (sub < 0 || sub >= RawMetaTypes.Length) return 12;
            uint r = SV_UnLinkMetaData();
            if (r != 0 && r != 29) return r;
            SVOSpecialInfo* si = metas[cur_slot];
            byte[] f;
            try { f = File.ReadAllBytes(file); } catch (Exception) { return 3; }
            if (sub == 0 && !Starts(f, 0, "Exif\0\0"))
            {
                byte[] x = new byte[f.Length + 6];
                Encoding.ASCII.GetBytes("Exif").CopyTo(x, 0);
                f.CopyTo(x, 6);
                f = x;
            }
            byte* b = Blob(f, 0, f.Length);
            if (sub == 0) { FreeVec(si->Exif); si->Exif = b; si->ExifLen = f.Length; ExifToRecord(si); }
            else if (sub == 1) { FreeVec(si->Iptc); si->Iptc = b; si->IptcLen = f.Length; }
            else if (sub == 2) { FreeVec(si->Xmp); si->Xmp = b; si->XmpLen = f.Length; }
            else { FreeVec(si->GeoTIFF); si->GeoTIFF = b; si->GeoTIFFLen = f.Length; }
            return 0;
        }

        /// <summary>Frees every blob, text and the profile of the current image's record (after an
        /// unlink): 0 done, 9 no image, 15 no record.</summary>
        public static uint SV_StripMetaData()
        {
            if (slots[cur_slot] == null) return 9;
            uint r = SV_UnLinkMetaData();
            if (r != 0 && r != 29) return r;
            SVOSpecialInfo* si = metas[cur_slot];
            int version = si->Version;
            FreeMetaContent(si);
            *si = new SVOSpecialInfo();
            si->Version = version;
            return 0;
        }
    }
}
