using System;
using System.IO;
using System.Net;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
private string update_url="http://www.viewer-author.example/sview5_version.txt";
private string versionText;

/// <summary>
/// The quiet registration check at start: "Unregistered Copy", the donation button and the
/// registration picture show for an unregistered copy.
/// </summary>
private void CheckRegistration()
{
	About ab=new About();
	try
	{
		ab.AboutMenu(this.progdir,this.sv_ver,this.sv_dd,this.sv_mm,this.sv_yy);
		buttonUnReg.Visible=(ab._check_ok!=1);
		buttonPayPal.Visible=(ab._check_ok!=1);
		pictureBox2.Visible=(ab._check_ok!=1);
	}
	finally
	{
		ab.Dispose();
	}
}

/// <summary>
/// Reads the newest version from the version file at update_url and tells the user whether it is
/// newer than sv_ver. Runs on trdu while the UI thread waits in Join, so it touches no control.
/// </summary>
private void CheckVersionThreadProc()
{
	string newest;
	checkVersion=1;
	try
	{
		WebRequest rq=WebRequest.Create(update_url);
		rq.Timeout=10000;
		using (WebResponse rs=rq.GetResponse())
		using (StreamReader rd=new StreamReader(rs.GetResponseStream()))
		{
			newest=rd.ReadLine().Trim();
		}
		if (new Version(newest).CompareTo(new Version(sv_ver))>0)
		{
			versionText="A newer version is available: "+newest+" (this is "+sv_ver+").";
		}
		else {versionText="You have the newest version ("+sv_ver+").";}
	}
	catch (Exception e)
	{
		versionText="The version could not be checked: "+e.Message;
	}
	checkVersion=0;
	MessageBox.Show(versionText,TXT_SVIEW5_INFO);
}

private void buttonUnReg_Click(object sender, System.EventArgs e) {registrationToolStripMenuItem_Click(sender,e);}
private void pictureBox2_Click(object sender, System.EventArgs e) {registrationToolStripMenuItem_Click(sender,e);}

private void registrationToolStripMenuItem_Click(object sender, System.EventArgs e) {
	DialogRegCode rc=new DialogRegCode();
	try {rc.ShowDialogP(About.RegFile(progdir),true);}
	finally {rc.Dispose();}
}

private void buttonPayPal_Click(object sender, System.EventArgs e) {
	OpenDocumentOrAddress("https://www.paypal.com/cgi-bin/webscr?cmd=_donations&business=author@mail.example&item_name=Sample_Author&item_number=SView5&amount=7%2e00&currency_code=EUR");
}

/// <summary>Opens a document or a web address with the desktop's program for it.</summary>
internal static void OpenDocumentOrAddress(string target)
{
	try {Process.Start(target);}
	// Mono starts no document or address through the shell; the desktop's opener is asked instead.
	catch (System.ComponentModel.Win32Exception) {Process.Start("xdg-open","\""+target+"\"");}
}

/// <summary>Opens a page of the local documentation in the program's folder.</summary>
private void ShowLocalDoc(string page) {OpenDocumentOrAddress(Path.Combine(progdir,page));}
private void usageToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowLocalDoc("usage.html");}
private void featuresToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowLocalDoc("features.html");}
private void creditsToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowLocalDoc("credits.html");}
private void historyToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowLocalDoc("history.html");}
private void legalToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowLocalDoc("legal.html");}
}
}
