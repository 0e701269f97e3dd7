using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
private void rAWToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void dCRAWextToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void buttonCrop_Click(object sender, System.EventArgs e) {ShowError(6);}
private void buttonTransform_Click(object sender, System.EventArgs e) {ShowError(6);}
private void scannerToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void cameraToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowError(6);}
private void imageDataToolStripMenuItem1_Click(object sender, System.EventArgs e) {ShowError(6);}
}
}
