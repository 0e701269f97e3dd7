using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
private void checkBoxAutoCM_CheckedChanged(object sender, System.EventArgs e) {ShowError(6);}
private void stripColorSpaceInformationToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void stripMetaApplyColorSpaceToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void colorSpaceInfoToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void iCCPCMSDataToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void iCCPCMSDataToolStripMenuItem1_Click(object sender, System.EventArgs e) {ShowError(6);}
private void colorimetryGammaToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
}
}
