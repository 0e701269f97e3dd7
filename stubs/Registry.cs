// Stand-in for the native SView image library (svlib): its plug-in registry (SVClass) with the
// loaders, savers, device readers and operators it offers. See ../shared/DESIGN.md.
using System.Collections.Generic;

namespace SView5
{
    public static unsafe partial class Module1
    {
        static SVClass* svclass;

        /// <summary>The registry, built once: null-terminated arrays of objects and operators.</summary>
        public static SVClass* SV_GetSVClass()
        {
            if (svclass != null) return svclass;
            SVClass* c = (SVClass*)AllocVec((uint)sizeof(SVClass), 1);
            string[] formats = { "BMP", "PNG", "JPEG", "GIF", "TIFF" };
            c->Loaders = Objects(1, formats);
            c->Savers = WithRawMeta(Objects(2, formats));
            c->DevReaders = Objects(4, "Scanner", "Camera");
            Dictionary<int, SVOpAttribute> ops = SV_Operations();
            c->Operators = (SVOperator**)AllocVec((uint)(sizeof(SVOperator*) * (ops.Count + 1)), 1);
            int i = 0;
            foreach (SVOpAttribute a in ops.Values)
            {
                SVOperator* o = (SVOperator*)AllocVec((uint)sizeof(SVOperator), 1);
                o->Name = _stringtochar(a.Name);
                o->Info = _stringtochar(a.Info);
                o->CPName = a.CPName != null ? _stringtochar(a.CPName) : null;
                o->Flags = a.Flags;
                o->Op = a.Code;
                c->Operators[i++] = o;
            }
            svclass = c;
            return c;
        }

        static SVObject** Objects(int flags, params string[] names)
        {
            SVObject** arr = (SVObject**)AllocVec((uint)(sizeof(SVObject*) * (names.Length + 1)), 1);
            for (int i = 0; i < names.Length; i++)
            {
                SVObject* o = (SVObject*)AllocVec((uint)sizeof(SVObject), 1);
                o->Name = _stringtochar(names[i]);
                o->Info = _stringtochar(names[i] + (flags == 1 ? " loader (System.Drawing)." : flags == 2 ? " saver (System.Drawing)." : " device reader (stand-in: an image file named in its settings)."));
                o->Ext = _stringtochar(names[i] == "JPEG" ? "jpg" : names[i] == "TIFF" ? "tif" : names[i].ToLowerInvariant());
                o->Flags = flags;
                if (flags == 2 && names[i] == "JPEG") o->CPName = _stringtochar("svo_jpeg");
                if (flags == 4) o->CPName = _stringtochar("svd_" + names[i].ToLowerInvariant());
                if (flags == 2) SetSubNames(o, names[i]);
                arr[i] = o;
            }
            return arr;
        }
    }
}
