using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
private void pasteFromClipboard(object sender, System.EventArgs e, int alpha, int blend) {ShowError(6);}
private void cutToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void cutAlphaImageToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void cutAlphaToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void copyAlphaImageToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void copyAlphaToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void pasteAlphaImageToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void pasteAlphaToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void checkBoxArea_CheckedChanged(object sender, System.EventArgs e) {ShowError(6);}
private void buttonArea_Click(object sender, System.EventArgs e) {ShowError(6);}
private void buttonToggle_Click(object sender, System.EventArgs e) {ShowError(6);}
private void cropToolStripMenuItem1_Click(object sender, System.EventArgs e) {ShowError(6);}
private void cropToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void cutToolStripMenuItem1_Click(object sender, System.EventArgs e) {ShowError(6);}
private void cutInverseToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void checkBoxUndo_Click(object sender, System.EventArgs e) {ShowError(6);}
private void undoToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void Layer0_Click(object sender, System.EventArgs e) {ShowError(6);}
private void Layer1_Click(object sender, System.EventArgs e) {ShowError(6);}
private void Layer2_Click(object sender, System.EventArgs e) {ShowError(6);}
private void Layer3_Click(object sender, System.EventArgs e) {ShowError(6);}
private void Layer4_Click(object sender, System.EventArgs e) {ShowError(6);}
private void Layer5_Click(object sender, System.EventArgs e) {ShowError(6);}
private void Layer6_Click(object sender, System.EventArgs e) {ShowError(6);}
private void Layer7_Click(object sender, System.EventArgs e) {ShowError(6);}
private void LayerX_Click(object sender, System.EventArgs e) {ShowError(6);}
private void LayerEdit_Click(object sender, System.EventArgs e) {ShowError(6);}
}
}
