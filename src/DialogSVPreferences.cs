/*
 * Edits the settings pad behind a given name. ShowDialogP stores the directories and the optional
 * graphics buffer, then SV_ChangePrefsInit loads the pad definition (.cpinfo) and the current
 * values (.cp). UpdateLV then builds CPList, copies of the definition's sections carrying their
 * current values, and WizCPList, whose nodes point into CPList and fill the list box in the same
 * order. Modify and Disable change CPFile and rebuild both lists through UpdateLV. Save User and
 * Save Global write CPFile and close the dialog. After ShowDialog returns, SV_ChangePrefsDeInit
 * frees the pads and lists. Every list is circular around a header whose lh_Tail field serves as
 * the end sentinel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace SView5
{
    public partial class DialogSVPreferences : Form
    {
        private ColorDialog colorDialog;
        private OpenFileDialog openFileDialog;
        /// <summary>
        /// Starts at 1 on each ShowDialogP and becomes 0 only after a successful save, so any other
        /// close reads as cancelled.
        /// </summary>
        public int _exit;
        /// <summary>
        /// Set to 1 by every UpdateLV, including the one run during initialisation.
        /// </summary>
        public int _changed;
        public string progdir;
        public string envdir;
        public string envarcdir;
        public string _cpname;
        /// <summary>
        /// List index restored after each rebuild; set by Modify and Disable from the current
        /// selection.
        /// </summary>
        int selindex;

        unsafe SV_GfxBuffer* _gfxb;
        int _areaflag, _areaL, _areaT, _areaW, _areaH;

        private CheckBox checkBoxGfxRef;
        private ListBox listBoxCP;
        private Button buttonModify;
        private Button buttonDisable;
        private Button buttonCancel;
        private Button buttonUse;
        private Button buttonSave;
        private Container components;

        unsafe SV_ControlPad* CPInfoFile; // .cpinfo
        unsafe SV_ControlPad* CPFile;     // .cp
        unsafe List* CPList;          // List of CPSections: .cpinfo, .cp
        unsafe List* WizCPList;       // List of WizCPNodes: .cpinfo, .cp
        unsafe CPSection* actcpsect;  // .cpinfo, .cp
 
        public DialogSVPreferences()
        {
            InitializeComponent();
        }

        public unsafe void ShowDialogP(string cpname, string pdir, string edir, string erdir, SV_GfxBuffer* gfxb, int areaflag, int areaL, int areaT, int areaW, int areaH)
        {
            this._cpname = cpname;
            this.progdir = pdir;
            this.envdir = edir;
            this.envarcdir = erdir;
            // Defaults to the cancelled state until SaveCP succeeds.
            this._exit = 1;
            this.selindex = 0;

            _gfxb = gfxb;
            _areaflag = areaflag;
            _areaL = areaL; _areaT=areaT; _areaW=areaW; _areaH=areaH; 

            // Without a graphics buffer the checkbox is hidden and unchecked, so colour entries
            // fall back to the standard ColorDialog.
            if (gfxb == null)
            {
              checkBoxGfxRef.Enabled = false; 
              checkBoxGfxRef.Visible = false; 
              checkBoxGfxRef.Checked = false;
            }

            // The native copy must outlive the dialog, so it is freed only after ShowDialog
            // returns and the lists are released.
            sbyte* cp = Module1._stringtochar(_cpname);  
            // Runs before ShowDialog so the list is already filled when the form appears.
            SV_ChangePrefsInit((byte*)cp);
            this.ShowDialog();
 
            // Free memory
            SV_ChangePrefsDeInit();
            // Only the pads and lists were freed above; this releases the name passed to
            // SV_ChangePrefsInit.
            if (cp != null) Module1._freechar(cp);
            return;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listBoxCP = new ListBox();
            this.buttonModify = new Button();
            this.buttonDisable = new Button();
            this.buttonCancel = new Button();
            this.buttonUse = new Button();
            this.buttonSave = new Button();
            this.openFileDialog = new OpenFileDialog();
            this.colorDialog = new ColorDialog();
            this.checkBoxGfxRef = new CheckBox();
            this.SuspendLayout();
            // 
            // listBoxCP
            // 
            this.listBoxCP.FormattingEnabled = true;
            this.listBoxCP.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.listBoxCP.Location = new Point(12, 12);
            this.listBoxCP.Name = "listBoxCP";
            this.listBoxCP.Size = new Size(387, 121);
            this.listBoxCP.TabIndex = 0;
            this.listBoxCP.DoubleClick += new EventHandler(this.listBoxCP_DoubleClick);
            // 
            // buttonModify
            // 
            this.buttonModify.Location = new Point(11, 134);
            this.buttonModify.Name = "buttonModify";
            this.buttonModify.Size = new Size(102, 23);
            this.buttonModify.TabIndex = 1;
            this.buttonModify.Text = "Modify";
            this.buttonModify.UseVisualStyleBackColor = true;
            this.buttonModify.Click += new EventHandler(this.listBoxCP_DoubleClick);
            // 
            // buttonDisable
            // 
            this.buttonDisable.Location = new Point(112, 134);
            this.buttonDisable.Name = "buttonDisable";
            this.buttonDisable.Size = new Size(102, 23);
            this.buttonDisable.TabIndex = 2;
            this.buttonDisable.Text = "Disable";
            this.buttonDisable.UseVisualStyleBackColor = true;
            this.buttonDisable.Click += new EventHandler(this.buttonDisable_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(299, 169);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(102, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // buttonUse
            // 
            this.buttonUse.Location = new Point(198, 169);
            this.buttonUse.Name = "buttonUse";
            this.buttonUse.Size = new Size(102, 23);
            this.buttonUse.TabIndex = 3;
            this.buttonUse.Text = "Save Global";
            this.buttonUse.UseVisualStyleBackColor = true;
            this.buttonUse.Click += new EventHandler(this.buttonOKGlobal_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new Point(97, 169);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(102, 23);
            this.buttonSave.TabIndex = 5;
            this.buttonSave.Text = "Save User";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonOK_Click);
            // 
            // checkBoxGfxRef
            // 
            this.checkBoxGfxRef.AutoSize = true;
            this.checkBoxGfxRef.Checked = true;
            this.checkBoxGfxRef.CheckState = CheckState.Checked;
            this.checkBoxGfxRef.Location = new Point(220, 138);
            this.checkBoxGfxRef.Name = "checkBoxGfxRef";
            this.checkBoxGfxRef.Size = new Size(185, 17);
            this.checkBoxGfxRef.TabIndex = 6;
            this.checkBoxGfxRef.Text = "Use loaded graphics as reference";
            this.checkBoxGfxRef.UseVisualStyleBackColor = true;
            // 
            // DialogSVPreferences
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(411, 199);
            this.Controls.Add(this.checkBoxGfxRef);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonUse);
            this.Controls.Add(this.buttonDisable);
            this.Controls.Add(this.buttonModify);
            this.Controls.Add(this.listBoxCP);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Name = "DialogSVPreferences";
            this.Text = "SView5 Preferences (.cpinfo)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        // Free memory before closing dialog
        unsafe void SV_ChangePrefsDeInit()
        {
            // CPFile may already be null here if Disable removed its last value and the pad was
            // freed.
            if (CPFile != null) SV_FreeCPContent(CPFile);
            if (CPInfoFile != null) SV_FreeCPContent(CPInfoFile);
            if (CPList != null) SV_FreeCPSectionList(CPList);
            if (WizCPList != null) SV_FreeWizList(WizCPList);
        }


        /// <summary>
        /// Rebuilds both lists from the current pads. It runs after initial loading and after every
        /// change, so the list box always shows the latest values.
        /// </summary>
        unsafe void UpdateLV()
        {
            this._changed = 1;

            // WizCPList nodes point at CPList sections, so both are discarded together before the
            // new lists are built.
            if (CPList != null) SV_FreeCPSectionList(CPList);
            if (WizCPList != null) SV_FreeWizList(WizCPList);
            WizCPList = null;

            // Returns null when there is no definition; WizCPList then stays null and the list box
            // keeps its cleared contents.
            CPList = SV_GetCPSectionList(CPInfoFile, CPFile);

            if (CPList != null)
            {
                WizCPList = SV_WizCPList(CPList);

                actcpsect = SV_GetCPSectionEntry(CPList, selindex);
                // This relies on SV_WizCPList having just refilled the list box, which has the
                // same order as CPList.
                this.listBoxCP.SelectedIndex = selindex;
            }

        }

        /// <summary>
        /// The list is circular around a header, so its end is the sentinel at lh_Tail in the
        /// List, not null. Nodes are always taken from the head, so removing one never leaves the
        /// walk holding a stale pointer.
        /// </summary>
        unsafe void SV_FreeNodeList(List* NodeList)
        {
            if (NodeList != null)
            {
                Node* myentry = NodeList->lh_Head;      
                if (myentry != null)
                {
                    while (myentry != (Node*)&NodeList->lh_Tail)
                    {
                        Module1.Remove(myentry);
                        Module1.FreeVec(myentry);

                        myentry = NodeList->lh_Head;
                        if (myentry == null) break;
                    }
                }
                Module1.FreeVec(NodeList);
            }
        }

        /// <summary>
        /// Returns the zero-based entrynum-th node, or null when the list is shorter. A negative
        /// index never equals the unsigned counter, so it also yields null; this is how
        /// EditCPSection detects an out-of-range choice.
        /// </summary>
        unsafe Node* SV_GetNodeEntry(List* NodeList, int entrynum)
        {
            Node* myentry = null;
            uint entry = 0;

            if (NodeList == null) return(null);

            myentry = NodeList->lh_Head;
            if (myentry != null)                       
            {
                while (myentry != (Node*)&NodeList->lh_Tail)
                {
                    if (entry == entrynum) break; 

                    myentry = myentry->ln_Succ;
                    entry++;

                    if (myentry == null) break;
                }

                if (myentry != (Node*)&NodeList->lh_Tail)
                    return (myentry);
            }   
            return (null);
        }


        /// <summary>
        /// Case-insensitive search on ln_Name2 returning the zero-based position. A miss returns 0,
        /// the same result as a match on the first node.
        /// </summary>
        unsafe uint SV_GetNodeNum(List* NodeList, byte* content)
        {
            Node* myentry = null;
            uint entry = 0;
            uint ret = 0;

            if (NodeList == null) return (0);

            myentry = NodeList->lh_Head;
            if (myentry != null)                            
            {
                while (myentry != (Node*)&NodeList->lh_Tail)
                {
                    if (Module1.stricmp(myentry->ln_Name2, (sbyte*)content) == 0) break;

                    myentry = myentry->ln_Succ;
                    entry++;

                    if (myentry == null) break;
                }

                if (myentry != null && myentry != (Node*)&NodeList->lh_Tail)
                    ret = entry;
            }
            return (ret);
        }

        /// <summary>
        /// Walks a zero-terminated array of string pointers. As with SV_GetNodeNum, a miss
        /// and a hit at index 0 both return 0.
        /// </summary>
        unsafe uint SV_GetArrayNum(uint* array, byte* content)
        {
            uint entry = 0;
            uint ret = 0;

            uint* myentry = null;
            if (array == null) return (0);

            myentry = array;

            // An empty array, whose first pointer is null, returns 0 without comparing anything.
            if (*(sbyte**)myentry != null)
            {
                do
                {
                    if (Module1.stricmp(*(sbyte**)myentry, (sbyte*)content) == 0) break;
                    entry++; 
                    // The stride is the size of a pointer.
                    myentry = (uint*)((byte*)array + sizeof(sbyte*) * entry);

                }
                while (*(sbyte**)myentry != null);

                // The loop stops either on a match or on the null terminator; only the match
                // leaves a non-null pointer here.
                if (*(sbyte**)myentry != null) ret = entry;
            }

            return (ret);
        }




        /// <summary>
        /// Builds a wizard list of WizCPNodes that each point at a CPSection in mlist, and
        /// refills the list box in the same order. The nodes borrow the sections, so mlist must
        /// outlive the returned list.
        /// </summary>
        unsafe List* SV_WizCPList(List* mlist)
        {
            List* nlist = (List*)Module1.AllocVec((uint)sizeof(List), 1);
            if (nlist != null)
            {
                listBoxCP.Items.Clear();

                // The count is taken once, and each section is then fetched by its index.
                uint numlistentries = SV_CountListEntries(mlist);

                // Sets up an empty header: the head points at the tail sentinel lh_Tail, and
                // TailPred points back at the list itself.
                nlist->lh_Head = (Node*)&nlist->lh_Tail;
                nlist->lh_Tail = null;
                nlist->lh_TailPred = (Node*)nlist;

                uint listnum = 0;
                if (listnum < numlistentries)
                {
                    do
                    {
                        CPSection* myentry = SV_GetCPSectionEntry(mlist, (int)listnum);
                        WizCPNode* wiznode =
                            (WizCPNode*)(Module1.AllocVec((uint)sizeof(WizCPNode), 1));

                        if (wiznode != null)
                        {
                            wiznode->cpsect = myentry;
                            // listBoxCP is not sorted, so a box index equals the section's index
                            // in CPList; selindex and SV_GetCPSectionEntry depend on that.
                            listBoxCP.Items.Add(Module1._chartostring(myentry->cps_Name));
                            Module1.AddTail(nlist, (Node*)wiznode);
                        }

                        listnum++;
                    }
                    while (listnum < numlistentries);
                }
            }
            return (nlist);
        }


        /// <summary>
        /// Frees only the wizard nodes and the header; the CPSections they point at belong to
        /// CPList.
        /// </summary>
        unsafe void SV_FreeWizList(List* WizList)
        {
            if (WizList != null)
            {
                Node* myentry = WizList->lh_Head;        
                if (myentry != null)
                {
                    while (myentry != (Node*)&WizList->lh_Tail)
                    {
                        Module1.Remove(myentry);
                        Module1.FreeVec(myentry);

                        myentry = WizList->lh_Head;
                        if (myentry == null) break;
                    }
                }
                Module1.FreeVec(WizList);
            }
        }


        /// <summary>
        /// Counts sections by following cps_SuccMain up to the header's sentinel; a null list
        /// counts as 0.
        /// </summary>
        unsafe uint SV_CountListEntries(List* mlist)
        {
            CPSection* myentry = null;
            uint numentry = 0;

            if (mlist == null) return (0);

            myentry = (CPSection*)mlist->lh_Head;
            if (myentry != null)                        
            {
                while (myentry != (CPSection*)&mlist->lh_Tail)
                {
                    myentry = myentry->cps_SuccMain;
                    numentry++;

                    if (myentry == null) break;
                }
            }
            return (numentry);
        }

        unsafe void SV_FreeCPContent(SV_ControlPad* pad)
        {
            if (pad != null)
                Module1.SVSUP_FreeControlPad(pad);

        }


        /// <summary>
        /// Frees the section copies and the header only. The strings they borrow stay with the
        /// pads, which SV_ChangePrefsDeInit frees separately.
        /// </summary>
        unsafe void SV_FreeCPSectionList(List* CPSectionList)
        {
            if (CPSectionList != null)
            {
                CPSection* myentry = (CPSection*)CPSectionList->lh_Head;  
                if (myentry != null)
                {
                    while (myentry != (CPSection*)&CPSectionList->lh_Tail)
                    {
                        Module1.Remove((Node*)myentry);

                        Module1.FreeVec(myentry);

                        myentry = (CPSection*)CPSectionList->lh_Head;
                        if (myentry == null) break;
                    }
                }
                Module1.FreeVec(CPSectionList);
            }
        }

        /// <summary>
        /// Zero-based lookup along cps_SuccMain; an index past the end returns null.
        /// </summary>
        unsafe CPSection* SV_GetCPSectionEntry(List* CPSectionList, int entrynum)
        {
            CPSection* myentry = null;
            uint entry = 0;

            if (CPSectionList == null) return (null);

            myentry = (CPSection*)CPSectionList->lh_Head;
            if (myentry != null)                       
            {
                while (myentry != (CPSection*)&CPSectionList->lh_Tail)
                {
                    if (entry == entrynum) break; 

                    myentry = myentry->cps_SuccMain;
                    entry++;

                    if (myentry == null) break;
                }

                if (myentry != (CPSection*)&CPSectionList->lh_Tail)
                    return (myentry);
            }
            return (null);
        }


        /// <summary>
        /// Case-insensitive lookup by cps_Name; returns null when no section matches.
        /// </summary>
        unsafe CPSection* SV_GetCPSectionName(List* CPSectionList, sbyte* entryname)
        {
            CPSection* myentry = null;

            if (CPSectionList == null) return (null);

            myentry = (CPSection*)CPSectionList->lh_Head;
            if (myentry != null)                            
            {
                while (myentry != (CPSection*)&CPSectionList->lh_Tail)
                {
                    if (Module1.stricmp(entryname, myentry->cps_Name) == 0) break;

                    myentry = myentry->cps_SuccMain;

                    if (myentry == null) break;
                }

                if (myentry != (CPSection*)&CPSectionList->lh_Tail)
                    return (myentry);
            }
            return (null);
        }


        unsafe private void buttonDisable_Click(object sender, EventArgs e)
        {
            if (this.listBoxCP.SelectedItem == null) return;

            string name = this.listBoxCP.SelectedItem.ToString();
            selindex = this.listBoxCP.SelectedIndex;

            // Native copy needed for stricmp in the lookup; it is freed at the end of the handler.
            sbyte* cp = Module1._stringtochar(name);
            CPSection* item = SV_GetCPSectionName(CPList, cp);
            actcpsect = item;

            if (item != null && cp != null)
            {
                // A result of 0 means the pad was freed or never existed, so CPFile is cleared to
                // keep the freed pad from being used again.
                if (SV_DelCP(item, CPFile) == 0)
                {
                    CPFile = null;
                }
                // The rebuild shows the section with its default again.
                UpdateLV();
            }
            if (cp != null) Module1._freechar(cp);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _exit = 1;
            this.Close();
        }


        unsafe int ColorSelect(SV_GfxBuffer* source, int* R, int* G, int* B, int* A, int* I)
        {
            DialogCPColor mdlg = new DialogCPColor();
            mdlg.ShowDialogP(source,progdir,envdir);

            *A = 0; *B = 0; *G = 0; *R = 0; *I = -1;

            if (mdlg._exit == 0) 
            { 
                *R = mdlg._R; 
                *G = mdlg._G;
                *B = mdlg._B; 
                *A = mdlg._A;
                *I = mdlg._I;
                return(1);
            }
            return(0);
        }

    
        string _padname;  // the pad behind _cpname; null for an object without settings

        /// <summary>
        /// Loads the definition of the pad behind cpname (an operator's, loader's or saver's name,
        /// or a pad's own name) and its values, the user's over the global ones, and fills the list.
        /// Without settings the list stays empty and Modify/Disable are off.
        /// </summary>
        unsafe void SV_ChangePrefsInit(byte* cpname)
        {
            this.Text = "SView5 Preferences (" + Module1._chartostring(cpname) + ")";
            // Maps the given object or pad name to its pad name; null means the object has no
            // settings.
            _padname = Module1.SV_GetCPNameOf(Module1._chartostring(cpname));
            listBoxCP.Items.Clear();
            // Directories must be set before the pads are loaded, so the loaders can find the
            // files.
            Module1.SV_SetCPDirs(progdir, envdir, envarcdir);
            if (_padname != null)
            {
                CPInfoFile = Module1.SVSUP_LoadControlPad(_padname, Module1.SV_CPInfoFile(_padname));
                CPFile = Module1.SVSUP_LoadCPValues(_padname);
            }
            // UpdateLV runs even without a pad; CPList then stays null and the list stays empty.
            UpdateLV();
            buttonModify.Enabled = buttonDisable.Enabled = CPList != null;
        }

        /// <summary>
        /// The sections of the definition with their current values from cp; the entries borrow
        /// the texts of both pads. Null when the definition is missing or empty.
        /// </summary>
        unsafe List* SV_GetCPSectionList(SV_ControlPad* cpinfo, SV_ControlPad* cp)
        {
            // A definition whose section list's head is its own sentinel has no sections.
            if (cpinfo == null || cpinfo->cp_Sections->lh_Head == (Node*)&cpinfo->cp_Sections->lh_Tail) return (null);
            List* list = (List*)Module1.AllocVec((uint)sizeof(List), 1);
            Module1.NewList(list);
            for (CPSection* s = (CPSection*)cpinfo->cp_Sections->lh_Head; s != (CPSection*)&cpinfo->cp_Sections->lh_Tail; s = s->cps_SuccMain)
            {
                CPSection* n = (CPSection*)Module1.AllocVec((uint)sizeof(CPSection), 1);
                *n = *s;
                CPSection* v = Module1.SVSUP_FindCPSection(cp, Module1._chartostring(s->cps_Name));
                if (v != null)
                {
                    n->cps_String = v->cps_String;
                    // The stored text is parsed into a number, with the definition's default
                    // passed to SV_ParseCPNumber.
                    n->cps_Value = Module1.SV_ParseCPNumber(Module1._chartostring(v->cps_String), s->cps_Default);
                }
                Module1.AddTail(list, (Node*)n);
            }
            return (list);
        }

        /// <summary>
        /// Removes the value of sect from cp, so the default applies again. Returns 0 when that was
        /// the last value and the pad is freed (or there was none), 1 otherwise.
        /// </summary>
        unsafe int SV_DelCP(CPSection* sect, SV_ControlPad* cp)
        {
            if (cp == null) return (0);
            // A positive result means values remain, so the pad is kept.
            if (Module1.SVSUP_DelCPValue(cp, Module1._chartostring(sect->cps_Name)) > 0) return (1);
            Module1.SVSUP_FreeControlPad(cp);
            return (0);
        }

        /// <summary>
        /// Modify: edits the selected entry in the dialog for its type and keeps the new value.
        /// </summary>
        unsafe private void listBoxCP_DoubleClick(object sender, EventArgs e)
        {
            if (this.listBoxCP.SelectedItem == null || CPList == null) return;
            selindex = this.listBoxCP.SelectedIndex;
            sbyte* cp = Module1._stringtochar(this.listBoxCP.SelectedItem.ToString());
            actcpsect = SV_GetCPSectionName(CPList, cp);
            // The native name is needed only for the lookup, so it is freed at once.
            Module1._freechar(cp);
            if (actcpsect == null) return;
            string value = EditCPSection(actcpsect);
            if (value != null)
            {
                // The returned pad replaces CPFile, so a pad cleared by Disable is replaced by
                // whatever SVSUP_SetCPValue returns.
                CPFile = Module1.SVSUP_SetCPValue(CPFile, _padname, Module1._chartostring(actcpsect->cps_Name), value);
                UpdateLV();
            }
        }

        /// <summary>
        /// Opens DialogCPBool, DialogCPSlider, DialogCPString, DialogCPListView or the colour choice
        /// for the entry's type; returns the value as the pad stores it, or null when cancelled.
        /// </summary>
        unsafe string EditCPSection(CPSection* s)
        {
            string r = null;
            switch (s->cps_Type)
            {
                // Type 0: DialogCPBool; its result is stored as decimal text.
                case 0:
                    DialogCPBool db = new DialogCPBool();
                    db.ShowDialogP(s->cps_Value, s->cps_Name, s->cps_Desc);
                    if (db._exit == 0) r = "" + db._result;
                    db.Dispose();
                    break;
                case 1:
                    DialogCPSlider dn = new DialogCPSlider();
                    // The value is clamped to the range before the slider sees it; with min 0, max
                    // 10 and a stored 15, the slider opens at 10.
                    dn.ShowDialogP(s->cps_Min, s->cps_Max, Math.Max(s->cps_Min, Math.Min(s->cps_Max, s->cps_Value)), s->cps_Name, s->cps_Desc);
                    if (dn._exit == 0) r = "" + dn._result;
                    dn.Dispose();
                    break;
                case 2:
                    DialogCPString ds = new DialogCPString();
                    sbyte* type = Module1._stringtochar("string");
                    ds.ShowDialogP(s->cps_Min, s->cps_Max, s->cps_String, s->cps_Name, s->cps_Desc, s->cps_Mask, type);
                    if (ds._exit == 0) r = Module1._chartostring(ds._result);
                    // The returned text is freed whether or not the dialog was accepted.
                    Module1._freechar(ds._result);
                    Module1._freechar(type);
                    ds.Dispose();
                    break;
                case 3:
                    DialogCPListView dl = new DialogCPListView();
                    Node* cur = SV_GetNodeEntry(s->cps_Choices, s->cps_Value);
                    // A stored index that names no choice opens at index 0 with no name selected.
                    dl.ShowDialogP(s->cps_Choices, (cur != null) ? s->cps_Value : 0, (cur != null) ? cur->ln_Name2 : null, s->cps_Name, s->cps_Desc);
                    // The chosen name is stored back as its index; a name not found gives 0.
                    if (dl._exit == 0) r = "" + SV_GetNodeNum(s->cps_Choices, (byte*)dl._result);
                    Module1._freechar(dl._result);
                    dl.Dispose();
                    break;
                case 4:
                    int R, G, B, A, I;
                    if (checkBoxGfxRef.Checked && _gfxb != null)
                    {
                        // A cancelled reference colour choice leaves r null, so nothing is stored.
                        if (ColorSelect(_gfxb, &R, &G, &B, &A, &I) == 0) break;
                    }
                    else
                    {
                        // The stored value is read as a 32-bit ARGB integer.
                        colorDialog.Color = Color.FromArgb(s->cps_Value);
                        if (colorDialog.ShowDialog() != DialogResult.OK) break;
                        // The standard dialog has no alpha, so it is forced to 255.
                        R = colorDialog.Color.R; G = colorDialog.Color.G; B = colorDialog.Color.B; A = 255;
                    }
                    // For example, R 255, G 128, B 0 and A 255 give 0xFFFF8000, stored as
                    // "#FFFF8000"; X8 on the negative int prints its two's-complement bits.
                    r = "#" + ((A << 24) | (R << 16) | (G << 8) | B).ToString("X8");
                    break;
            }
            return (r);
        }

        /// <summary>
        /// 0 saves under envdir for the user; 1 saves under envarcdir globally.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e) { SaveCP(0); }
        private void buttonOKGlobal_Click(object sender, EventArgs e) { SaveCP(1); }

        /// <summary>
        /// Saves the values for the user (envdir) or globally (envarcdir) and closes with _exit 0.
        /// </summary>
        unsafe void SaveCP(int global)
        {
            uint ret = 0;
            // With no definition loaded nothing is written, ret stays 0, and the dialog still
            // closes with _exit 0.
            if (CPInfoFile != null) ret = Module1.SVSUP_SaveControlPad(CPFile, Module1.SV_CPFile(_padname, global));
            if (ret != 0)
            {
                // On a save error the message is shown and the dialog stays open, with _exit
                // unchanged.
                MessageBox.Show(Module1._chartostring(Module1.SVL_GetErrorString(ret)), "SView5 Error");
                return;
            }
            _exit = 0;
            this.Close();
        }

}
}
