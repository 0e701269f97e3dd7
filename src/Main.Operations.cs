using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
private void rotDeg90ToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(4);}
private void rotDeg180ToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(5);}
private void rotDeg270ToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(6);}
private void rotateFreelyToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(7);}
private void flipXLeftToRightToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(8);}
private void flipYTopToBottomToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(9);}
private void pointToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(5);}
private void xAxisToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(9);}
private void yAxisToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(8);}
private void vertUpperCopyToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(11);}
private void vertLowerCopyToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(12);}
private void horizLeftCopyToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(13);}
private void horizRightCopyToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(14);}
private void fixOrientationToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(15);}
private void halfSizeToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(16);}
private void doubleSizeToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(17);}
private void resizeFreelyToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(18);}
private void toolStripMenuItemAddBorder8_Click(object sender, System.EventArgs e) {RunOperationValues(19,8);}
private void toolStripMenuItemAddBorder32_Click(object sender, System.EventArgs e) {RunOperationValues(19,32);}
private void toolStripMenuItemAddBorder64_Click(object sender, System.EventArgs e) {RunOperationValues(19,64);}
private void backgroundBlackToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(21,0);}
private void backgroundWhiteToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(21,1);}
private void referenceImagePaletteDitherToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(23);}
private void allOptionsToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(22);}
private void editPalToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(24);}
private void increasePaletteToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(25);}
private void invertColors8BitToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(26);}
private void checkBoxAutoConv_Click(object sender, System.EventArgs e) {ShowError(6);}
}
}
