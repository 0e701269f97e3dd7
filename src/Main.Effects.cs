using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
private void addTextToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(60);}
private void addFigureToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(61);}
private void paintToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(62);}
private void watermarkToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(64);}
private void toolStripMenuItemMosaic2_Click(object sender, System.EventArgs e) {RunOperationValues(65,2);}
private void toolStripMenuItemMosaic4_Click(object sender, System.EventArgs e) {RunOperationValues(65,4);}
private void toolStripMenuItemMosaic8_Click(object sender, System.EventArgs e) {RunOperationValues(65,8);}
private void toolStripMenuItemMosaic16_Click(object sender, System.EventArgs e) {RunOperationValues(65,16);}
private void toolStripMenuItemMosaic32_Click(object sender, System.EventArgs e) {RunOperationValues(65,32);}
private void tilingToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(66);}
private void waxPaintToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(67);}
private void waterPaintToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(68);}
private void redToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(69,0);}
private void greenToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(69,1);}
private void blueToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(69,2);}
private void toolStripMenuItemScatterX8_Click(object sender, System.EventArgs e) {RunOperationValues(70,0,8);}
private void toolStripMenuItemScatterX16_Click(object sender, System.EventArgs e) {RunOperationValues(70,0,16);}
private void toolStripMenuItemScatterY8_Click(object sender, System.EventArgs e) {RunOperationValues(70,1,8);}
private void toolStripMenuItemScatterY16_Click(object sender, System.EventArgs e) {RunOperationValues(70,1,16);}
private void slicingToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(71);}
private void hdrBlendToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(72);}
}
}
