// Stand-in for the native SView image library (svlib): its control pads (the settings of the program,
// the savers and the operators) and look-ups of registry entries by name. A pad's definition
// "<pad>.cpinfo" ships in progdir; its values "<pad>.cp" are saved by "Save User" in envdir and by
// "Save Global" in envarcdir. A value in envdir wins over envarcdir, which wins over the default.
//
// Plain-text format, one item a line, '#' starts a comment line:
//   definition:  [Name]            a setting (a section); the lines below it are its fields:
//                Type = bool | number | string | choice | colour
//                Min = n, Max = n  range of a number (string: its length)
//                Default = v       number, 0/1, choice index, colour #AARRGGBB, or the string
//                Desc = text       Mask = the characters a string may hold besides blanks
//                Choices = A|B|C   the texts of a choice
//   values:      Name = v          outside any section: the value of setting Name
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SView5
{
    public static unsafe partial class Module1
    {
        static string cp_progdir = AppDomain.CurrentDomain.BaseDirectory, cp_envdir, cp_envarcdir;
        static readonly string[] cp_types = { "bool", "number", "string", "choice", "colour" };

        /// <summary>The folders of the definitions, the user values and the global values.</summary>
        public static void SV_SetCPDirs(string progdir, string envdir, string envarcdir)
        {
            cp_progdir = progdir; cp_envdir = envdir; cp_envarcdir = envarcdir;
        }

        public static string SV_CPInfoFile(string cpname) { return Path.Combine(cp_progdir, cpname + ".cpinfo"); }

        /// <summary>The value file of a pad: user (global 0) or global (1); null without folder.</summary>
        public static string SV_CPFile(string cpname, int global)
        {
            string d = global != 0 ? cp_envarcdir : cp_envdir;
            return d == null ? null : Path.Combine(d, cpname + ".cp");
        }

        /// <summary>Reads a pad file as (section, key, value) lines; section null for values.</summary>
        static List<string[]> ReadCPLines(string file)
        {
            List<string[]> l = new List<string[]>();
            if (file == null || !File.Exists(file)) return null;
            string sect = null;
            foreach (string raw in File.ReadAllLines(file, Encoding.UTF8))
            {
                string s = raw.Trim();
                int eq = s.IndexOf('=');
                if (s.Length == 0 || s[0] == '#') continue;
                if (s[0] == '[' && s.EndsWith("]")) { sect = s.Substring(1, s.Length - 2).Trim(); l.Add(new string[] { sect, null, null }); }
                else if (eq > 0) l.Add(new string[] { sect, s.Substring(0, eq).Trim(), s.Substring(eq + 1).Trim() });
            }
            return l;
        }

        /// <summary>A number of a pad file: decimal or #hex; def when it is neither.</summary>
        public static int SV_ParseCPNumber(string s, int def)
        {
            int v;
            if (s == null) return def;
            if (s.StartsWith("#") && int.TryParse(s.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v)) return v;
            return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : def;
        }

        /// <summary>Loads a definition or value file as a pad; null when the file is missing.</summary>
        public static SV_ControlPad* SVSUP_LoadControlPad(string cpname, string file)
        {
            List<string[]> lines = ReadCPLines(file);
            if (lines == null) return null;
            SV_ControlPad* pad = NewPad(cpname, file);
            CPSection* s = null;
            foreach (string[] l in lines)
            {
                if (l[0] == null) { SetCPSection(pad, l[1], l[2]); continue; }
                if (l[1] == null) { s = AddCPSection(pad, l[0]); continue; }
                switch (l[1].ToLowerInvariant())
                {
                    case "type": s->cps_Type = Math.Max(0, Array.IndexOf(cp_types, l[2].ToLowerInvariant())); break;
                    case "min": s->cps_Min = SV_ParseCPNumber(l[2], 0); break;
                    case "max": s->cps_Max = SV_ParseCPNumber(l[2], 0); break;
                    case "default":
                        FreeVec(s->cps_String);
                        s->cps_String = _stringtochar(l[2]);
                        s->cps_Default = s->cps_Value = SV_ParseCPNumber(l[2], 0);
                        break;
                    case "desc": FreeVec(s->cps_Desc); s->cps_Desc = _stringtochar(l[2]); break;
                    case "mask": FreeVec(s->cps_Mask); s->cps_Mask = _stringtochar(l[2]); break;
                    case "choices":
                        s->cps_Choices = (List*)AllocVec((uint)sizeof(List), 1);
                        NewList(s->cps_Choices);
                        foreach (string c in l[2].Split('|'))
                        {
                            Node* n = (Node*)AllocVec((uint)sizeof(Node), 1);
                            n->ln_Name2 = _stringtochar(c.Trim());
                            AddTail(s->cps_Choices, n);
                        }
                        break;
                }
            }
            return pad;
        }

        static SV_ControlPad* NewPad(string cpname, string file)
        {
            SV_ControlPad* pad = (SV_ControlPad*)AllocVec((uint)sizeof(SV_ControlPad), 1);
            pad->cp_Sections = (List*)AllocVec((uint)sizeof(List), 1);
            NewList(pad->cp_Sections);
            pad->cp_Name = _stringtochar(cpname);
            pad->cp_File = _stringtochar(file);
            return pad;
        }

        static CPSection* AddCPSection(SV_ControlPad* pad, string name)
        {
            CPSection* s = (CPSection*)AllocVec((uint)sizeof(CPSection), 1);
            s->cps_Name = _stringtochar(name);
            s->cps_Type = 2;
            AddTail(pad->cp_Sections, (Node*)s);
            return s;
        }

        /// <summary>The user's values over the global ones; null when neither file exists.</summary>
        public static SV_ControlPad* SVSUP_LoadCPValues(string cpname)
        {
            SV_ControlPad* pad = SVSUP_LoadControlPad(cpname, SV_CPFile(cpname, 1));
            List<string[]> user = ReadCPLines(SV_CPFile(cpname, 0));
            if (user == null) return pad;
            if (pad == null) pad = NewPad(cpname, SV_CPFile(cpname, 0));
            foreach (string[] l in user) if (l[0] == null) SetCPSection(pad, l[1], l[2]);
            return pad;
        }

        /// <summary>The section of a pad by its name (case-insensitive), or null.</summary>
        public static CPSection* SVSUP_FindCPSection(SV_ControlPad* pad, string name)
        {
            if (pad == null) return null;
            for (CPSection* s = (CPSection*)pad->cp_Sections->lh_Head; s != (CPSection*)&pad->cp_Sections->lh_Tail; s = s->cps_SuccMain)
                if (string.Compare(_chartostring(s->cps_Name), name, StringComparison.OrdinalIgnoreCase) == 0) return s;
            return null;
        }

        /// <summary>Sets a value of a value pad (made when pad is null); returns the pad.</summary>
        public static SV_ControlPad* SVSUP_SetCPValue(SV_ControlPad* pad, string cpname, string name, string text)
        {
            if (pad == null) pad = NewPad(cpname, SV_CPFile(cpname, 0));
            SetCPSection(pad, name, text);
            return pad;
        }

        static void SetCPSection(SV_ControlPad* pad, string name, string text)
        {
            CPSection* s = SVSUP_FindCPSection(pad, name);
            if (s == null) s = AddCPSection(pad, name);
            FreeVec(s->cps_String);
            s->cps_String = _stringtochar(text);
            s->cps_Value = SV_ParseCPNumber(text, 0);
        }

        /// <summary>Removes the value of a setting; returns the number of values left.</summary>
        public static int SVSUP_DelCPValue(SV_ControlPad* pad, string name)
        {
            CPSection* s = SVSUP_FindCPSection(pad, name);
            int n = 0;
            if (s != null) { Remove((Node*)s); FreeCPSection(s); }
            if (pad == null) return 0;
            for (Node* x = pad->cp_Sections->lh_Head; x != (Node*)&pad->cp_Sections->lh_Tail; x = x->ln_Succ) n++;
            return n;
        }

        /// <summary>Writes the values of a pad; a missing or empty pad removes the file. 0 or 5.</summary>
        public static uint SVSUP_SaveControlPad(SV_ControlPad* pad, string file)
        {
            StringBuilder sb = new StringBuilder("# SView5 control pad values\n");
            int n = 0;
            if (pad != null)
                for (CPSection* s = (CPSection*)pad->cp_Sections->lh_Head; s != (CPSection*)&pad->cp_Sections->lh_Tail; s = s->cps_SuccMain, n++)
                    sb.Append(_chartostring(s->cps_Name)).Append(" = ").Append(_chartostring(s->cps_String)).Append('\n');
            try
            {
                if (n == 0) File.Delete(file);
                else { Directory.CreateDirectory(Path.GetDirectoryName(file)); File.WriteAllText(file, sb.ToString()); }
            }
            catch (Exception) { return 5; }
            return 0;
        }

        /// <summary>Frees a control pad with its sections, texts and choices.</summary>
        public static void SVSUP_FreeControlPad(SV_ControlPad* pad)
        {
            if (pad == null) return;
            while (pad->cp_Sections->lh_Head != (Node*)&pad->cp_Sections->lh_Tail)
            {
                CPSection* s = (CPSection*)pad->cp_Sections->lh_Head;
                Remove((Node*)s);
                FreeCPSection(s);
            }
            FreeVec(pad->cp_Sections);
            FreeVec(pad->cp_Name);
            FreeVec(pad->cp_File);
            FreeVec(pad);
        }

        static void FreeCPSection(CPSection* s)
        {
            FreeVec(s->cps_Name); FreeVec(s->cps_Name2); FreeVec(s->cps_Desc); FreeVec(s->cps_Mask); FreeVec(s->cps_String);
            if (s->cps_Choices != null)
            {
                while (s->cps_Choices->lh_Head != (Node*)&s->cps_Choices->lh_Tail)
                {
                    Node* n = s->cps_Choices->lh_Head;
                    Remove(n);
                    FreeVec(n->ln_Name); FreeVec(n->ln_Name2); FreeVec(n);
                }
                FreeVec(s->cps_Choices);
            }
            FreeVec(s);
        }

        /// <summary>The current text of a setting: user value, global value, the definition's
        /// default, or def.</summary>
        public static string SV_GetCPString(string cpname, string section, string def)
        {
            for (int g = 0; g < 2; g++)
            {
                List<string[]> l = ReadCPLines(SV_CPFile(cpname, g));
                if (l != null)
                    foreach (string[] x in l)
                        if (x[0] == null && string.Compare(x[1], section, StringComparison.OrdinalIgnoreCase) == 0) return x[2];
            }
            List<string[]> d = ReadCPLines(SV_CPInfoFile(cpname));
            if (d != null)
                foreach (string[] x in d)
                    if (string.Compare(x[0], section, StringComparison.OrdinalIgnoreCase) == 0 && string.Compare(x[1], "default", StringComparison.OrdinalIgnoreCase) == 0) return x[2];
            return def;
        }

        /// <summary>The current value of a number, bool, choice (index) or colour (AARRGGBB)
        /// setting, as SV_GetCPString finds it; numbers kept within the definition's range.</summary>
        public static int SV_GetCPValue(string cpname, string section, int def)
        {
            int v = SV_ParseCPNumber(SV_GetCPString(cpname, section, null), def);
            SV_ControlPad* info = SVSUP_LoadControlPad(cpname, SV_CPInfoFile(cpname));
            CPSection* s = SVSUP_FindCPSection(info, section);
            if (s != null && s->cps_Type == 1) v = Math.Max(s->cps_Min, Math.Min(s->cps_Max, v));
            SVSUP_FreeControlPad(info);
            return v;
        }

        // ---- registry look-ups by name ----
        /// <summary>The operator listed under name, or null.</summary>
        public static SVOperator* SV_FindOperator(string name)
        {
            for (SVOperator** o = SV_GetSVClass()->Operators; *o != null; o++)
                if (_chartostring((*o)->Name) == name) return *o;
            return null;
        }

        /// <summary>The settings pad of the operator, loader, saver or device reader called name
        /// (null when it has none); a name that is no registry entry names a pad itself.</summary>
        public static string SV_GetCPNameOf(string name)
        {
            SVClass* c = SV_GetSVClass();
            bool found = false;
            SVOperator* op = SV_FindOperator(name);
            if (op != null) return op->CPName != null ? _chartostring(op->CPName) : null;
            foreach (IntPtr a in new IntPtr[] { (IntPtr)c->Loaders, (IntPtr)c->Savers, (IntPtr)c->DevReaders })
                for (SVObject** o = (SVObject**)a; *o != null; o++)
                    if (_chartostring((*o)->Name) == name)
                    {
                        if ((*o)->CPName != null) return _chartostring((*o)->CPName);
                        found = true;
                    }
            return found ? null : name;
        }
    }
}
