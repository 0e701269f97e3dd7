/*
 * Shows an image buffer in a zoomed preview as a modal colour picker. A click maps to an image
 * pixel, and the form reports that pixel's coordinates, palette index, RGB and opacity.
 * ShowDialogP resets the pick to pixel 0, 0, then runs UpdatePreview, UpdateRGBPeek and
 * UpdateRGBInfo in that order, because the labels read fields that the peek fills; each click
 * repeats the last two. initimg is 1 only when a non-null buffer was passed, and it guards the
 * buffer reads. ShowDialogS is a view-only variant without OK. After the modal call returns, the
 * caller reads _exit (0 only after OK) and the pick fields.
 */
using System;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using static SView5.Module1;

namespace SView5
{
    public partial class DialogCPColor : Form
    {
        public DialogCPColor()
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

        public unsafe void ShowDialogS(SV_GfxBuffer* src, string pdir, string edir)
        {
            // These changes stay on this form instance, so a later ShowDialogP on it also shows
            // "Done" and no OK.
            this.buttonCancel.Text = "Done";
            this.buttonOK.Visible = false;
            this.ShowDialogP(src, pdir, edir);
        }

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
            // -1 stands for no palette index, which is what the labels show when there is no
            // image.
            this._I = -1;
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
            // A click is scaled by the preview box size: x = 244 in the 245-wide box over a
            // 100-pixel-wide image gives 244/245 * 100 = 99.59, truncated to 99.
            float xratio = (float)((double)e.X / this.pictureBoxPreview.Width);
            float yratio = (float)((double)e.Y / this.pictureBoxPreview.Height);
            this._x0 = (int)((double)xratio * gfxb->width);
            this._y0 = (int)((double)yratio * gfxb->height);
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
    
        /// <summary>
        /// Shows the image with its alpha in the preview; without an image the preview is empty.
        /// </summary>
        unsafe void UpdatePreview()
        {
            // The old bitmap is disposed only after the box holds the new one, so the box never
            // shows a disposed image.
            System.Drawing.Image old = this.pictureBoxPreview.Image;
            this.pictureBoxPreview.Image = (this.initimg != 0) ? SV_GfxBufferToBitmap(this._gfxb, 1) : null;
            if (old != null) old.Dispose();
        }

        /// <summary>
        /// Reads the pixel at _x0, _y0: _R, _G, _B (8 bit), _RW, _GW, _BW (the image's own
        /// precision: 8 bit, or 16 bit for 48 and 96 bit images), _A and the palette index _I
        /// (-1 for true colour).
        /// </summary>
        unsafe void UpdateRGBPeek()
        {
            SV_GfxBuffer* b = this._gfxb;
            if (this.initimg == 0) return;
            GetRGB(b, this._x0, this._y0, out this._R, out this._G, out this._B);
            // The wide fields default to the 8-bit values. Above 24 bit they are replaced by float
            // reads clamped to 0..1 and rounded, so 0.5 becomes 0.5 * 65535 + 0.5 = 32768.
            this._RW = this._R; this._GW = this._G; this._BW = this._B;
            if (b->depth > 24)
            {
                double r, g, bl;
                GetRGBF(b, this._x0, this._y0, out r, out g, out bl);
                this._RW = (int)(Math.Max(0, Math.Min(1, r)) * 65535 + 0.5);
                this._GW = (int)(Math.Max(0, Math.Min(1, g)) * 65535 + 0.5);
                this._BW = (int)(Math.Max(0, Math.Min(1, bl)) * 65535 + 0.5);
            }
            // Palette images are read as one byte per pixel, with rows bytesperline apart.
            this._I = (b->depth <= 8) ? b->data[this._y0 * b->bytesperline + this._x0] : -1;
            // The alpha plane is one byte per pixel with rows width apart; with no plane, the
            // pixel counts as fully opaque.
            this._A = (b->alpha != null) ? b->alpha[this._y0 * b->width + this._x0] : 255;
            // If bit 0 of img_channels is set, a pixel whose index equals transcolor gets opacity
            // 0.
            if ((b->img_channels & 1) != 0 && this._I == b->transcolor) this._A = 0;
        }

        /// <summary>
        /// The picked pixel into the labels: "x, y (width, height)", "index (0..palette entries-1)",
        /// "R, G, B (#RR, #GG, #BB)" and "alpha (0..255)".
        /// </summary>
        unsafe void UpdateRGBInfo()
        {
            SV_GfxBuffer* b = this._gfxb;
            // Without an image, the size shows as 0, 0.
            int w = (this.initimg != 0) ? b->width : 0, h = (this.initimg != 0) ? b->height : 0;
            this.labelPixel.Text = this._x0 + ", " + this._y0 + " (" + w + ", " + h + ")";
            // The range ends at palnum - 1, so 256 entries give "0..255".
            this.labelColorIndex.Text = (this._I < 0) ? "- (true colour)" : this._I + " (0.." + (b->palnum - 1) + ")";
            // X2 gives two upper-case hex digits, so 10 becomes "0A".
            this.labelColorRGB.Text = this._R + ", " + this._G + ", " + this._B + " (#" + this._R.ToString("X2") + ", #" + this._G.ToString("X2") + ", #" + this._B.ToString("X2") + ")";
            this.labelTransparency.Text = this._A + " (0..255)";
        }

}
}
