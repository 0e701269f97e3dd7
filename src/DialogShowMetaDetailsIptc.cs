using System;
using System.Windows.Forms;

namespace SView5
{
    public partial class DialogShowMetaDetailsIptc : Form
    {
        public unsafe void ShowDialogP(SVOSpecialInfo* info) {}
    }
}
