using System;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using static SView5.Module1;

namespace SView5
{
    public partial class DialogCPColor : Form
    {
        /// <summary>
        /// If InitializeComponent throws, the partly built form is disposed before the exception
        /// leaves the constructor.
        /// </summary>
        public DialogCPColor()
        {
            bool flag = false;
            try
            {
                this.InitializeComponent();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Read-only variant: OK is hidden and Cancel is relabelled, so _exit always ends as 1.
        /// </summary>
        public unsafe void ShowDialogS(SV_GfxBuffer* src, string pdir, string edir)
        {
            this.buttonCancel.Text = "Done";
            this.buttonOK.Visible = false;
            this.ShowDialogP(src, pdir, edir);
        }

        /// <summary>
        /// Resets all pick results before showing, so values from an earlier use of the dialog
        /// never leak into this one. _I starts at -1.
        /// </summary>
        public unsafe void ShowDialogP(SV_GfxBuffer* src, string pdir, string edir)
        {
            this.progdir = pdir;
            this.envdir = edir;
            this._exit = 1;
            this.initimg = 0;
            this._gfxb = src;
            this._x0 = 0;
            this._y0 = 0;
            this._B = 0;
            this._G = 0;
            this._R = 0;
            this._A = 255;
            this._BW = 0;
            this._GW = 0;
            this._RW = 0;
            this._I = -1;
            // A null buffer leaves initimg at 0, and clicks on the preview are then ignored.
            if (src != null)
            {
                this.initimg = 1;
            }
            this.UpdatePreview();
            this.UpdateRGBPeek();
            this.UpdateRGBInfo();
            base.ShowDialog();
        }

        private unsafe void pictureBoxPreview_MouseDown(object sender, MouseEventArgs e)
        {
            SV_GfxBuffer* gfxb = this._gfxb;
            if (gfxb == null)
            {
                return;
            }
            // Reads the image width and height from offsets 8 and 12 of the buffer.
            int num = *(int*)((byte*)gfxb + 8);
            int num2 = *(int*)((byte*)gfxb + 12);
            float num3 = (float)e.X;
            // Maps the click from control pixels to image pixels by ratio. Example: a click at X
            // 122 on a 245-wide box over a 640-wide image gives (122/245)*640, truncated to 318.
            // With Zoom sizing, letterbox margins are not subtracted.
            float num4 = (float)((double)num3 / (double)this.pictureBoxPreview.Width);
            float num5 = (float)e.Y;
            float num6 = (float)((double)num5 / (double)this.pictureBoxPreview.Height);
            this._x0 = (int)((double)num4 * (double)num);
            this._y0 = (int)((double)num6 * (double)num2);
            this.UpdateRGBPeek();
            this.UpdateRGBInfo();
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
    
        unsafe void UpdatePreview() {}
        unsafe void UpdateRGBPeek() {}
        unsafe void UpdateRGBInfo() {}

}
}
