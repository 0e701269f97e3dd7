// Stand-in for the native SView image library's link to libexif (Debian's libexif.so.12): the
// calls the library and the metadata dialogs use, the layouts of libexif's records (64-bit) and
// small helpers to load a record's EXIF blob into libexif and save it back.
using System;
using System.Runtime.InteropServices;

namespace SView5
{
    /// <summary>libexif's ExifContent: the entries of one IFD.</summary>
    public unsafe struct _ExifContent
    {
        public _ExifEntry** entries;
        public uint count;
        public _ExifData* parent;
        public void* priv;
    }

    /// <summary>libexif's ExifEntry; data is libexif's (malloc) memory.</summary>
    public unsafe struct _ExifEntry
    {
        public int tag;
        public int format;
        public ulong components;
        public byte* data;
        public uint size;
        public _ExifContent* parent;
        public void* priv;
    }

    public static unsafe partial class Module1
    {
        const string EXIF = "libexif.so.12";
        public const int EXIF_IFD_COUNT = 5;      // 0, 1, EXIF, GPS, Interoperability
        public static readonly string[] ExifIfdNames = { "0", "1", "EXIF", "GPS", "Interoperability" };

        [DllImport(EXIF)] public static extern _ExifData* exif_data_new();
        [DllImport(EXIF)] public static extern void exif_data_load_data(_ExifData* d, byte* data, uint size);
        [DllImport(EXIF)] public static extern void exif_data_save_data(_ExifData* d, byte** data, uint* size);
        [DllImport(EXIF)] public static extern void exif_data_unref(_ExifData* d);
        [DllImport(EXIF)] public static extern void exif_data_unset_option(_ExifData* d, int option);
        [DllImport(EXIF)] public static extern int exif_data_get_byte_order(_ExifData* d);
        [DllImport(EXIF)] public static extern _ExifMnoteData* exif_data_get_mnote_data(_ExifData* d);
        [DllImport(EXIF)] public static extern _ExifEntry* exif_content_get_entry(_ExifContent* c, int tag);
        [DllImport(EXIF)] public static extern void exif_content_add_entry(_ExifContent* c, _ExifEntry* e);
        [DllImport(EXIF)] public static extern void exif_content_remove_entry(_ExifContent* c, _ExifEntry* e);
        [DllImport(EXIF)] public static extern _ExifEntry* exif_entry_new();
        [DllImport(EXIF)] public static extern void exif_entry_unref(_ExifEntry* e);
        [DllImport(EXIF)] public static extern void exif_entry_initialize(_ExifEntry* e, int tag);
        [DllImport(EXIF)] public static extern IntPtr exif_entry_get_value(_ExifEntry* e, byte* val, uint maxlen);
        [DllImport(EXIF)] public static extern IntPtr exif_tag_get_name_in_ifd(int tag, int ifd);
        [DllImport(EXIF)] public static extern IntPtr exif_format_get_name(int format);
        [DllImport(EXIF)] public static extern byte exif_format_get_size(int format);
        [DllImport(EXIF)] public static extern uint exif_mnote_data_count(_ExifMnoteData* md);
        [DllImport(EXIF)] public static extern uint exif_mnote_data_get_id(_ExifMnoteData* md, uint n);
        [DllImport(EXIF)] public static extern IntPtr exif_mnote_data_get_name(_ExifMnoteData* md, uint n);
        [DllImport(EXIF)] public static extern IntPtr exif_mnote_data_get_title(_ExifMnoteData* md, uint n);
        [DllImport(EXIF)] public static extern IntPtr exif_mnote_data_get_value(_ExifMnoteData* md, uint n, byte* val, uint maxlen);
        [DllImport("libc")] public static extern void* malloc(UIntPtr size);
        [DllImport("libc")] public static extern void free(void* p);

        /// <summary>An EXIF blob ("Exif\0\0" and a TIFF structure) in libexif, every tag kept and
        /// nothing added; null blob: an empty record. Free with exif_data_unref.</summary>
        public static _ExifData* ExifLoad(byte* blob, int len)
        {
            _ExifData* ed = exif_data_new();
            exif_data_unset_option(ed, 3);
            if (blob != null && len > 0) exif_data_load_data(ed, blob, (uint)len);
            return ed;
        }

        /// <summary>libexif's data as a new AllocVec blob (its length in len).</summary>
        public static byte* ExifSave(_ExifData* ed, out int len)
        {
            byte* d = null; uint n = 0;
            exif_data_save_data(ed, &d, &n);
            len = (int)n;
            if (d == null) return null;
            byte* b = (byte*)AllocVec(n, 0);
            Buffer.MemoryCopy(d, b, n, n);
            free(d);
            return b;
        }

        public static _ExifContent* ExifIfd(_ExifData* ed, int ifd) { return ((_ExifContent**)ed)[ifd]; }

        public static string ExifStr(IntPtr p) { return p == IntPtr.Zero ? "" : Marshal.PtrToStringAnsi(p); }

        /// <summary>An entry's value as libexif writes it.</summary>
        public static string ExifValue(_ExifEntry* e)
        {
            byte* buf = stackalloc byte[1024];
            return ExifStr(exif_entry_get_value(e, buf, 1024));
        }

        /// <summary>Replaces an entry's data with a copy of v (libexif's own memory).</summary>
        public static void ExifSetData(_ExifEntry* e, byte[] v, int format, int components)
        {
            if (e->data != null) free(e->data);
            e->data = (byte*)malloc((UIntPtr)Math.Max(v.Length, 1));
            Marshal.Copy(v, 0, (IntPtr)e->data, v.Length);
            e->size = (uint)v.Length;
            e->format = format;
            e->components = (ulong)components;
        }

        /// <summary>The entry tag of an IFD, made when missing.</summary>
        public static _ExifEntry* ExifEntryOf(_ExifData* ed, int ifd, int tag)
        {
            _ExifEntry* e = exif_content_get_entry(ExifIfd(ed, ifd), tag);
            if (e != null) return e;
            e = exif_entry_new();
            exif_content_add_entry(ExifIfd(ed, ifd), e);
            exif_entry_initialize(e, tag);
            e->tag = tag;
            exif_entry_unref(e);
            return e;
        }

        /// <summary>One number of an entry (component i) by its format and the byte order.</summary>
        public static double ExifNumber(_ExifEntry* e, int i, int order)
        {
            int sz = exif_format_get_size(e->format);
            byte* p = e->data + i * sz;
            switch (e->format)
            {
                case 1: return p[0];
                case 6: return (sbyte)p[0];
                case 3: return (ushort)Get(p, 2, order);
                case 8: return (short)Get(p, 2, order);
                case 4: return (uint)Get(p, 4, order);
                case 9: return (int)Get(p, 4, order);
                case 5: { double d = (uint)Get(p + 4, 4, order); return d == 0 ? 0 : (uint)Get(p, 4, order) / d; }
                case 10: { double d = (int)Get(p + 4, 4, order); return d == 0 ? 0 : (int)Get(p, 4, order) / d; }
                case 11: { int v = (int)Get(p, 4, order); return *(float*)&v; }
                case 12: { long v = Get(p, 8, order); return *(double*)&v; }
            }
            return 0;
        }

        /// <summary>n bytes as an integer; order 0 Motorola (big endian), 1 Intel.</summary>
        public static long Get(byte* p, int n, int order)
        {
            long v = 0;
            for (int i = 0; i < n; i++) v |= (long)p[i] << (8 * (order == 1 ? i : n - 1 - i));
            return v;
        }

        public static void Put(byte[] b, int at, long v, int n, int order)
        {
            for (int i = 0; i < n; i++) b[at + i] = (byte)(v >> (8 * (order == 1 ? i : n - 1 - i)));
        }
    }
}
