/*
 * Filter menu handlers, each a one-line call that passes a fixed operation number to RunOperation
 * or RunOperationValues, and for most of them also one or two selector values; those two methods
 * do the work on the current image. Handlers that share an operation number differ only in the
 * values they pass.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
/// <summary>
/// After 50 come two values: 3, 5, 7 or 9, matching each entry's size, and then 0. The float entry
/// passes 1 instead, which is its only difference from the plain 3x3 handler.
/// </summary>
private void convolve3x3ToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(50,3,0);}
private void convolve3x3FloatToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(50,3,1);}
private void convolve5x5ToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(50,5,0);}
private void convolve7x7ToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(50,7,0);}
private void convolve9x9ToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(50,9,0);}
/// <summary>
/// Sharpen passes no value, so it uses RunOperation instead of RunOperationValues.
/// </summary>
private void sharpenToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(51);}
/// <summary>
/// Operations 52 and 53 each take one selector, 0 to 2, set by the three entries of their group.
/// </summary>
private void lowerToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(52,0);}
private void medianToolStripMenuItem1_Click(object sender, System.EventArgs e) {RunOperationValues(52,1);}
private void upperToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(52,2);}
private void brightToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(53,0);}
private void normalToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(53,1);}
private void edgeDetectInverseToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(53,2);}
/// <summary>
/// The emboss entries start their selector at 1, not 0.
/// </summary>
private void embossLowToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(54,1);}
private void mediumToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(54,2);}
private void highToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(54,3);}
private void plewittToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(55,0);}
private void plewittVertToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(55,1);}
private void sobelHorizToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(56,0);}
private void sobelVertToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(56,1);}
/// <summary>
/// Operation 57 serves seven entries, with selectors 0 through 6 in menu order.
/// </summary>
private void swapToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(57,0);}
private void minusLowToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(57,1);}
private void minusHighToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(57,2);}
private void shiftLowToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(57,3);}
private void shiftHighToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(57,4);}
private void doubleLowToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(57,5);}
private void doubleHighToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(57,6);}
/// <summary>
/// Endian swap and RGB/BGR take no values.
/// </summary>
private void endianSwapToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(58);}
private void rGBBGRToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(59);}
}
}
