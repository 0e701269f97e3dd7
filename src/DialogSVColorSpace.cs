using System;
using System.Windows.Forms;

namespace SView5
{
    public partial class DialogSVColorSpace : Form
    {
        public unsafe void ShowDialogP(SVOSpecialInfo* info, SV_GfxBuffer* a, SV_GfxBuffer* b, SV_GfxBuffer* c, SV_GfxBuffer* d, int cmsactive, string progdir) {}
    }
}
