/*
 * Builds a fixed-size About dialog with the program name, version, build date and a registered or
 * unregistered line. AboutMenu sets _check_ok from the code stored in the program folder and
 * AboutShow only reads it, so AboutMenu must run first or the window reports an unregistered copy.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SView5
{
	/// <summary>
	/// The About box. AboutMenu runs the registration check quietly and sets _check_ok (1 only when
	/// the licence check accepts the stored code); AboutShow shows the window.
	/// </summary>
	public class About : Form
	{
		public int _check_ok = 0;
		private Label labelName;
		private Label labelVersion;
		private Label labelState;
		private Button buttonOK;

		public About()
		{
			labelName = new Label();
			labelVersion = new Label();
			labelState = new Label();
			buttonOK = new Button();
			labelName.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
			labelName.Text = "SView5";
			labelName.SetBounds(12, 12, 300, 28);
			labelVersion.SetBounds(12, 48, 300, 20);
			labelState.SetBounds(12, 72, 300, 20);
			buttonOK.Text = "OK";
			buttonOK.SetBounds(118, 104, 90, 24);
			buttonOK.Click += new EventHandler(this.buttonOK_Click);
			Controls.AddRange(new Control[] { labelName, labelVersion, labelState, buttonOK });
			// Enter closes the window through the OK button's Click handler.
			AcceptButton = buttonOK;
			ClientSize = new Size(326, 140);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			Text = "About SView5";
		}

		/// <summary>The file in which DialogRegCode stores the code.</summary>
		public static string RegFile(string progdir)
		{
			return Path.Combine(progdir, "SView5.reg");
		}

		public void AboutMenu(string progdir, string sv_ver, string sv_dd, string sv_mm, string sv_yy)
		{
			string code = "";
			// Reset before reading, so a code removed since an earlier call no longer counts as
			// registered.
			_check_ok = 0;
			// Trim drops surrounding whitespace such as a trailing newline; a missing or blank
			// file leaves code empty and skips the check.
			if (File.Exists(RegFile(progdir))) { code = File.ReadAllText(RegFile(progdir)).Trim(); }
			if (code.Length > 0 && SVLicence.Check(code, sv_ver)) { _check_ok = 1; }
		}

		/// <summary>mode 1 shows the window modally.</summary>
		public void AboutShow(string progdir, string sv_ver, string sv_dd, string sv_mm, string sv_yy, int mode)
		{
			labelVersion.Text = "Version " + sv_ver + " (" + sv_dd + "." + sv_mm + "." + sv_yy + ")";
			labelState.Text = (_check_ok == 1) ? "Registered copy." : "Unregistered copy.";
			// Any mode other than 1 opens the window modeless and returns at once.
			if (mode == 1) { ShowDialog(); } else { Show(); }
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
