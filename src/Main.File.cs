using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
private void PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {e.HasMorePages=false;}
private void DiaShow(FileInfo[] files) {ShowError(6);}
private void toolStripSave_Click(object sender, System.EventArgs e) {ShowError(6);}
private void comboBoxFormat_TextChanged(object sender, System.EventArgs e) {ShowError(6);}
private void comboBoxSubFormat_TextChanged(object sender, System.EventArgs e) {ShowError(6);}
private void buttonBackward_Click(object sender, System.EventArgs e) {ShowError(6);}
private void buttonForward_Click(object sender, System.EventArgs e) {ShowError(6);}
private void buttonFullBackward_Click(object sender, System.EventArgs e) {ShowError(6);}
private void buttonFullForward_Click(object sender, System.EventArgs e) {ShowError(6);}
private void toolStripView_Click(object sender, System.EventArgs e) {ShowError(6);}
private void pictureBoxPreview_Click(object sender, System.EventArgs e) {ShowError(6);}
private void recoveryToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void checkBoxMetaLoad_CheckedChanged(object sender, System.EventArgs e) {ShowError(6);}
private void comboBoxViewMode_TextChanged(object sender, System.EventArgs e) {
	PictureBoxSizeMode m;
	// An unknown text (typed into the box) keeps the current mode.
	if (Enum.TryParse<PictureBoxSizeMode>(comboBoxViewMode.Text,out m)) {pictureBoxPreview.SizeMode=m;}
}
}
}
