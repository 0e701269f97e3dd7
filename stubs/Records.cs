// Stand-in for the records of the native SView image library (svlib): the graphics buffer, the
// metadata record, operator parameters, exec-style lists and the plug-in registry. Layouts follow
// ../shared/DESIGN.md ("64-bit"): the 32-bit integers keep the offsets of the library's records.
using System.Runtime.InteropServices;

namespace SView5
{
    /// <summary>An image. Pixels: depth 1..8 one palette index a byte, 24 R,G,B bytes, 48 R,G,B
    /// 16-bit words, 96 R,G,B floats (0..1). Alpha is an 8-bit plane (img_channels bit 2).</summary>
    [StructLayout(LayoutKind.Explicit, Size = 824)]
    public unsafe struct SV_GfxBuffer
    {
        [FieldOffset(0)] public int Version;
        [FieldOffset(4)] public int flags;          // 1 HAM, 2 EHB
        [FieldOffset(8)] public int width;
        [FieldOffset(12)] public int height;
        [FieldOffset(16)] public int depth;
        [FieldOffset(20)] public int bytesperline;
        [FieldOffset(24)] public int palnum;
        [FieldOffset(28)] public int size;           // bytes of data
        [FieldOffset(32)] public byte* data;
        [FieldOffset(40)] public byte* palette;      // 256 entries R,G,B,A
        [FieldOffset(48)] public byte* alpha;        // width*height bytes or null
        [FieldOffset(56)] public sbyte* filename;
        [FieldOffset(812)] public int img_channels;
        [FieldOffset(816)] public int transcolor;
    }

    /// <summary>The metadata record of an image. Blobs and texts live in AllocVec memory.
    /// icc_profile and FreeArr are 32-bit handles (Module1.FreeVec(uint)).</summary>
    [StructLayout(LayoutKind.Explicit, Size = 208)]
    public unsafe struct SVOSpecialInfo
    {
        [FieldOffset(0)] public int Version;
        [FieldOffset(4)] public int Orient;
        [FieldOffset(8)] public byte* Exif;
        [FieldOffset(16)] public byte* Iptc;
        [FieldOffset(24)] public byte* Xmp;
        [FieldOffset(32)] public byte* EmbeddedXmp;
        [FieldOffset(40)] public byte* GeoTIFF;
        [FieldOffset(48)] public byte* CompDetails;
        [FieldOffset(56)] public byte* Anno;
        [FieldOffset(64)] public byte* Auth;
        [FieldOffset(72)] public byte* Copy;
        [FieldOffset(80)] public byte* Name;
        [FieldOffset(88)] public byte* More1;
        [FieldOffset(96)] public byte* More2;
        [FieldOffset(104)] public byte* More3;
        [FieldOffset(112)] public byte* More4;
        [FieldOffset(120)] public int ExifLen;
        [FieldOffset(124)] public int IptcLen;
        [FieldOffset(128)] public int XmpLen;
        [FieldOffset(132)] public int EmbeddedXmpLen;
        [FieldOffset(136)] public int GeoTIFFLen;
        [FieldOffset(140)] public int CompDetailsLen;
        [FieldOffset(144)] public uint icc_profile;
        [FieldOffset(148)] public int icc_len;
        [FieldOffset(152)] public uint FreeArr;
        [FieldOffset(156)] public int spare_x1;
        [FieldOffset(160)] public int spare_x2;
    }

    /// <summary>Parameters of an operation; freed with Module1.SV_FreeConfig.</summary>
    public unsafe struct SVConfig
    {
        public int Count;
        public fixed int Value[96];
        public fixed float FValue[96];
        public sbyte* Text;
    }

    public unsafe struct Node
    {
        public Node* ln_Succ;
        public Node* ln_Pred;
        public sbyte* ln_Name;
        public sbyte* ln_Name2;
    }

    /// <summary>Exec list header: its end marker is the node at lh_Tail (always null).</summary>
    public unsafe struct List
    {
        public Node* lh_Head;
        public Node* lh_Tail;
        public Node* lh_TailPred;
        public int lh_Type;
    }

    /// <summary>One entry of a control pad (a setting).</summary>
    public unsafe struct CPSection
    {
        public CPSection* cps_SuccMain;
        public CPSection* cps_PredMain;
        public sbyte* cps_Name2;
        public sbyte* cps_Name;
        public int cps_Type;          // 0 bool, 1 number, 2 string, 3 choice, 4 colour
        public int cps_Min;
        public int cps_Max;
        public int cps_Default;
        public int cps_Value;
        public sbyte* cps_Desc;
        public sbyte* cps_Mask;
        public sbyte* cps_String;
        public List* cps_Choices;     // Nodes, ln_Name2 the text
    }

    public unsafe struct WizCPNode
    {
        public Node wn_Node;
        public CPSection* cpsect;
    }

    /// <summary>A loaded control pad: its sections and where it came from.</summary>
    public unsafe struct SV_ControlPad
    {
        public List* cp_Sections;
        public sbyte* cp_Name;
        public sbyte* cp_File;
    }

    /// <summary>A loader, saver or device reader of the registry.</summary>
    public unsafe struct SVObject
    {
        public sbyte* Name;
        public sbyte* Info;
        public sbyte* Ext;
        public sbyte* CPName;       // settings pad, null without settings
        public int Flags;           // 1 read, 2 write, 4 device
        public int SubNum;
        public sbyte** SubNames;
    }

    /// <summary>An operator of the registry.</summary>
    public unsafe struct SVOperator
    {
        public sbyte* Name;
        public sbyte* Info;
        public sbyte* CPName;
        public int Flags;           // 1 changes size, 2 needs true colour, 4 needs a palette
        public int Op;
    }

    /// <summary>The plug-in registry: null-terminated arrays.</summary>
    public unsafe struct SVClass
    {
        public SVObject** Loaders;
        public SVObject** Savers;
        public SVObject** DevReaders;
        public SVOperator** Operators;
    }

    /// <summary>libexif's own types; only pointers to them are passed.</summary>
    public struct _ExifData { }
    public struct _ExifMnoteData { }
}
