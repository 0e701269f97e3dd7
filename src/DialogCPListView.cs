using System;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using static SView5.Module1;

namespace SView5
{
    public partial class DialogCPListView : Form
    {
        public int _exit;
        public unsafe sbyte *_result;
        public unsafe sbyte *tmp;

        /// <summary>
        /// If InitializeComponent throws, the partly built form is disposed before the exception
        /// leaves the constructor.
        /// </summary>
        public DialogCPListView()
        {
            bool initialized = false;
            try
            {
                this.InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// _result starts as a fresh copy of selval and is replaced by the chosen entry's text when
        /// the selection changes; the caller frees the last one. _exit is 0 only after OK.
        /// </summary>
        public unsafe void ShowDialogP(List* selectlist, int selindex, sbyte *selval, sbyte* name, sbyte *desc)
        {
            this.tmp = this._result = _stringtochar(_chartostring(selval));
            this._exit = 1;
            this.labelName.Text = _chartostring(name);
            this.labelDesc.Text = _chartostring(desc);
            // Builds the list box items and a parallel node list. The dialog is shown only if the
            // head allocation succeeds, and the node list is freed after it closes.
            List* list = this.SV_WizCPList(selectlist);
            if (list != null)
            {
                // Setting the index fires SelectedValueChanged, so _result is replaced with the
                // text at selindex before the dialog opens.
                this.listBoxCP.SelectedIndex = selindex;
                base.ShowDialog();
                this.SV_FreeWizList(list);
            }
        }

        /// <summary>
        /// Builds a list head whose lh_Head points at its own lh_Tail field, the end marker. That
        /// field is zero, and lh_TailPred points back to the head, so an empty list satisfies
        /// lh_Head == &lh_Tail.
        /// </summary>
        private unsafe List* SV_WizCPList(List* mlist)
        {
            List* nlist = (List*)AllocVec((uint)sizeof(List), 1U);
            if (nlist != null)
            {
                this.listBoxCP.Items.Clear();
                nlist->lh_Head = (Node*)&nlist->lh_Tail;
                nlist->lh_Tail = null;
                nlist->lh_TailPred = (Node*)nlist;
                uint numlistentries = this.SV_CountListEntries(mlist);
                uint listnum = 0U;
                // Each node holds the source section pointer in cpsect. Its display string is the
                // section's cps_Name. A failed allocation skips that
                // entry, so the list box and node list can differ in length.
                if (numlistentries > 0U)
                {
                    do
                    {
                        // Each lookup walks from the start, so filling the list costs time
                        // quadratic in the entry count.
                        CPSection* cpsectionEntry = this.SV_GetCPSectionEntry(mlist, (int)listnum);
                        WizCPNode* wiznode = (WizCPNode*)AllocVec((uint)sizeof(WizCPNode), 1U);
                        if (wiznode != null)
                        {
                            wiznode->cpsect = cpsectionEntry;
                            this.listBoxCP.Items.Add(_chartostring(cpsectionEntry->cps_Name));
                            AddTail(nlist, (Node *)wiznode);
                        }
                        listnum += 1U;
                    }
                    while (listnum < numlistentries);
                }
            }
            return nlist;
        }

        /// <summary>
        /// Unlinks and frees each node until the head points back at its own tail sentinel, then
        /// frees the head itself. A null head pointer stops the loop early.
        /// </summary>
        private unsafe void SV_FreeWizList(List* WizList)
        {
            if (WizList != null)
            {
                Node* myentry = WizList->lh_Head;
                if (myentry != null)
                {
                    while (myentry != (Node*)&WizList->lh_Tail)
                    {
                        Remove(myentry);
                        FreeVec(myentry);
                        myentry = WizList->lh_Head;
                        if (myentry == null)
                        {
                            break;
                        }
                    }
                }
                FreeVec(WizList);
            }
        }

        /// <summary>
        /// Follows next pointers from the head until the sentinel at &lh_Tail or a null link. A null
        /// list counts as 0.
        /// </summary>
        private unsafe uint SV_CountListEntries(List* mlist)
        {
            if (mlist == null)
            {
                return 0U;
            }
            CPSection* myentry = (CPSection*)mlist->lh_Head;
            uint result = 0U;
            if (myentry != null)
            {
                while (myentry != (CPSection*)&mlist->lh_Tail)
                {
                    myentry = myentry->cps_SuccMain;
                    result += 1U;
                    if (myentry == null)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the node at a zero-based position. It returns null for a null list, an index
        /// past the end, or a negative index.
        /// </summary>
        private unsafe CPSection* SV_GetCPSectionEntry(List* CPSectionList, int entrynum)
        {
            if (CPSectionList == null)
            {
                return null;
            }
            CPSection* myentry = (CPSection*)CPSectionList->lh_Head;
            uint entry = 0U;
            CPSection* result = null;
            if (myentry != null)
            {
                while (myentry != (CPSection*)&CPSectionList->lh_Tail)
                {
                    if ((int)entry == entrynum)
                    {
                        result = myentry;
                        break;
                    }
                    myentry = myentry->cps_SuccMain;
                    entry += 1U;
                    if (myentry == null)
                    {
                        break;
                    }
                }
            }
            return result;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this._exit = 0;
            base.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this._exit = 1;
            base.Close();
        }

        private unsafe void listBoxCP_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.listBoxCP.SelectedItem == null)
            {
                return;
            }
            // Each selection makes a new native copy and frees the previous one held in tmp (at
            // first the copy of selval made in ShowDialogP), so only one copy is alive.
            sbyte* copy = _stringtochar(this.listBoxCP.SelectedItem.ToString());
            if (this.tmp != null)
            {
                _freechar(this.tmp);
            }
            this._result = copy;
            this.tmp = copy;
        }

        /// <summary>
        /// With disposing true, components are disposed and base.Dispose(true) runs from the
        /// finally block, so the early return skips the false path.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (this.components != null)
                    {
                        this.components.Dispose();
                    }
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }
    }
}
