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
private void labelStatus_TextChanged(object sender, System.EventArgs e) {ShowError(6);}
}
}
