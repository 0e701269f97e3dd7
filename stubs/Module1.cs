// Stand-in for the native SView image library (svlib) that the program calls as Module1:
// memory, strings, exec lists, progress, the image slots, loading and saving through
// System.Drawing, error texts and the operation entry. See ../shared/DESIGN.md.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace SView5
{
    public static unsafe partial class Module1
    {
        // ---- progress (states: see Main.ProgressBarInvoke) ----
        public static int sv_update_progress;
        public static int sv_value_progress;

        // ---- memory ----
        static readonly Dictionary<uint, IntPtr> handles = new Dictionary<uint, IntPtr>();
        static uint nexthandle = 1;

        /// <summary>Zeroed memory with its size stored in front of it.</summary>
        public static void* AllocVec(uint size, uint flags)
        {
            IntPtr p = Marshal.AllocHGlobal((IntPtr)((long)size + 16));
            byte* b = (byte*)p;
            for (long i = 0; i < (long)size + 16; i++) b[i] = 0;
            *(long*)b = size;
            return b + 16;
        }

        public static void FreeVec(void* mem)
        {
            if (mem != null) Marshal.FreeHGlobal((IntPtr)((byte*)mem - 16));
        }

        /// <summary>Frees the memory behind a 32-bit handle from Handle().</summary>
        public static void FreeVec(uint handle)
        {
            void* p = HandleToPtr(handle);
            lock (handles) handles.Remove(handle);
            FreeVec(p);
        }

        public static uint VecSize(void* mem) { return mem == null ? 0 : (uint)*(long*)((byte*)mem - 16); }

        /// <summary>A 32-bit handle for AllocVec memory (record fields that are 32 bits wide).</summary>
        public static uint Handle(void* mem)
        {
            if (mem == null) return 0;
            lock (handles) { handles[nexthandle] = (IntPtr)mem; return nexthandle++; }
        }

        public static void* HandleToPtr(uint handle)
        {
            IntPtr p;
            lock (handles) return handles.TryGetValue(handle, out p) ? (void*)p : null;
        }

        // ---- strings ----
        public static sbyte* _stringtochar(string s)
        {
            if (s == null) s = "";
            byte[] b = Encoding.UTF8.GetBytes(s);
            byte* m = (byte*)AllocVec((uint)b.Length + 1, 0);
            Marshal.Copy(b, 0, (IntPtr)m, b.Length);
            return (sbyte*)m;
        }

        public static string _chartostring(sbyte* s)
        {
            if (s == null) return "";
            int n = 0;
            while (s[n] != 0) n++;
            byte[] b = new byte[n];
            Marshal.Copy((IntPtr)s, b, 0, n);
            return Encoding.UTF8.GetString(b);
        }

        public static string _chartostring(byte* s) { return _chartostring((sbyte*)s); }

        public static void _freechar(void* s) { FreeVec(s); }

        public static int stricmp(sbyte* a, sbyte* b)
        {
            return string.Compare(_chartostring(a), _chartostring(b), StringComparison.OrdinalIgnoreCase);
        }

        // ---- exec lists: the end marker is the header's lh_Tail field ----
        public static void NewList(List* l)
        {
            l->lh_Head = (Node*)&l->lh_Tail;
            l->lh_Tail = null;
            l->lh_TailPred = (Node*)l;
        }

        public static void AddTail(List* l, Node* n)
        {
            Node* tail = (Node*)&l->lh_Tail;
            Node* last = l->lh_TailPred;
            n->ln_Succ = tail;
            n->ln_Pred = last;
            last->ln_Succ = n;
            l->lh_TailPred = n;
        }

        public static void Remove(Node* n)
        {
            n->ln_Succ->ln_Pred = n->ln_Pred;
            n->ln_Pred->ln_Succ = n->ln_Succ;
        }

        // ---- error texts ----
        static readonly string[] errors = {
            "No Error.", "Out of memory.", "File not found.", "Cannot open file.",
            "Unknown or unsupported file format.", "Write error.", "Unknown operation.",
            "The operation cannot work on this colour depth.", "The operation needs a palette (8 bit) image.",
            "No image loaded.", "The image has no alpha channel.", "Cancelled.", "Wrong parameters.",
            "No device.", "The sizes of the images differ.", "No metadata.", "No colour profile.",
            "The colour profile cannot be read.", "External program failed.", "No area marked.",
            "Nothing to undo.", "Not enough layers.", "Unknown saver.", "Unknown loader.",
            "Unknown operator.", "The file is too short.", "Unknown setting.", "Error 27.", "Error 28.",
            "Metadata already unlinked."
        };
        static readonly Dictionary<uint, IntPtr> errortexts = new Dictionary<uint, IntPtr>();

        public static sbyte* SVL_GetErrorString(uint code)
        {
            lock (errortexts)
            {
                IntPtr p;
                if (!errortexts.TryGetValue(code, out p))
                {
                    p = (IntPtr)_stringtochar(code < errors.Length ? errors[code] : "Error " + code + ".");
                    errortexts[code] = p;
                }
                return (sbyte*)p;
            }
        }
    }
}
