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

private void convolve3x3ToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(50,3,0);}
private void convolve3x3FloatToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(50,3,1);}
private void convolve5x5ToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(50,5,0);}
private void convolve7x7ToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(50,7,0);}
private void convolve9x9ToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(50,9,0);}
private void sharpenToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(51);}
private void lowerToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(52,0);}
private void medianToolStripMenuItem1_Click(object sender, System.EventArgs e) {RunOperationValues(52,1);}
private void upperToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(52,2);}
private void brightToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(53,0);}
private void normalToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(53,1);}
private void edgeDetectInverseToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(53,2);}
private void embossLowToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(54,1);}
private void mediumToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(54,2);}
private void highToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(54,3);}
private void plewittToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(55,0);}
private void plewittVertToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(55,1);}
private void sobelHorizToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(56,0);}
private void sobelVertToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(56,1);}
private void swapToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(57,0);}
private void minusLowToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(57,1);}
private void minusHighToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(57,2);}
private void shiftLowToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(57,3);}
private void shiftHighToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(57,4);}
private void doubleLowToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(57,5);}
private void doubleHighToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(57,6);}
private void endianSwapToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(58);}
private void rGBBGRToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(59);}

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
