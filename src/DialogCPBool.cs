/*
 * Shows a name, a description and a checkbox for a yes/no value as a modal form. The caller passes
 * the start value and native strings to ShowDialogP, which blocks until the form closes.
 * Afterwards the caller reads _result, which is 1 if checked and 0 if not, and _exit, which is 0
 * only after OK. Every checkbox click rewrites _result, so a cancelled dialog can still hold a
 * toggled value, and only _exit tells the outcome.
 */
using System;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using static SView5.Module1;

namespace SView5
{
    public partial class DialogCPBool : Form
    {
        public int _exit;
        public int _result;

        public DialogCPBool()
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

        public unsafe void ShowDialogP(int @checked, sbyte* name, sbyte* desc)
        {
            // _result keeps the raw start value until the first click: a start value of 2 shows an
            // unchecked box, and _result stays 2.
            this._result = @checked;
            // Starting at 1 makes closing by the window frame count the same as Cancel.
            this._exit = 1;
            this.labelName.Text = _chartostring(name);
            this.labelDesc.Text = _chartostring(desc);
            this.checkBoxSwitch.Checked = @checked == 1;
            base.ShowDialog();
        }

        private void checkBoxSwitch_Click(object sender, EventArgs e)
        {
            this._result = (this.checkBoxSwitch.Checked ? 1 : 0);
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
