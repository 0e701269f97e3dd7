using System;
using System.Drawing;
using System.Windows.Forms;

namespace SView5
{
	/// <summary>The About box and the quiet registration check.</summary>
	public class About : Form
	{
		public int _check_ok;

		public void AboutMenu(string progdir, string sv_ver, string sv_dd, string sv_mm, string sv_yy)
		{
			_check_ok=0;
		}

		public void AboutShow(string progdir, string sv_ver, string sv_dd, string sv_mm, string sv_yy, int mode)
		{
		}
	}
}
