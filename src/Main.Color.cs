using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
private void brightnessToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(30);}
private void contrastToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(31);}
private void gammaToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(32);}
private void convertToGreyscaleToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(33);}
private void selectGrayScalesToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(34);}
private void convertToAntiqueToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(35);}
private void redEyeFixToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(36);}
private void complementToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(37);}
private void negateToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(38);}
private void xOrColors8Bit2ToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(39);}
private void extractRedToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(40,0);}
private void extractGreenToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(40,1);}
private void extractBlueToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(40,2);}
private void gBRToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(41,1,2,0);}
private void bRGToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(41,2,0,1);}
private void bGRToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(41,2,1,0);}
private void gRBToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(41,1,0,2);}
private void rBGToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(41,0,2,1);}
private void resetChannelToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(44);}
private void alphaBlendToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(45);}
private void addAlphaToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(46,255);}
private void extractAlphaToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(47);}
private void invertAlphaToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(48);}
private void stripAlphaToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(20);}
private void optimizeAlphaToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(49);}
private void alphaChannelToolStripMenuItem1_Click(object sender, System.EventArgs e) {ShowError(6);}
private void alphaChannelToolStripMenuItem1B_Click(object sender, System.EventArgs e) {ShowError(6);}
private void alphaChannelToolStripMenuItem2_Click(object sender, System.EventArgs e) {ShowError(6);}
}
}
