using System;
using System.Windows.Forms;

namespace SView5
{
    public partial class DialogShowMetaDetailsXmp : Form
    {
        public unsafe void ShowDialogP(SVOSpecialInfo* info, SVClass* svclass, string atomstr) {}
    }
}
