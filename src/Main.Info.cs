using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
private void imageInformationToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void colorAnalyzerToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void brightnessToolStripMenuItem1_Click(object sender, System.EventArgs e) {ShowError(6);}
private void colorsToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void stripHAMEHBInfoToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void programInstanceInfoToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void viewLogToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
/// <summary>Every status text goes with its time into the program's log in envdir.</summary>
private void labelStatus_TextChanged(object sender, System.EventArgs e) {
	// The designer sets the first text before the constructor has set envdir.
	if (envdir==null) {return;}
	try {File.AppendAllText(Path.Combine(envdir,"sview5.log"),DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+" "+labelStatus.Text+Environment.NewLine);}
	catch (IOException) {}
}
}
}
