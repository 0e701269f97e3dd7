/*
 * Menu handlers for colour and alpha operations on the current image: most pass an operation
 * number and fixed or asked values to AskAndRun, RunOperation or RunOperationValues. Handlers that
 * ask their own questions first check for a current image and run nothing when a choice comes back
 * negative or AskValue returns false. Alpha export and import use extra buffers and exchange them
 * with the current one through SV_SwapContent.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
private void brightnessToolStripMenuItem_Click(object sender, System.EventArgs e) {AskAndRun(30,"Brightness","Amount in percent",-100,100,0);}
private void contrastToolStripMenuItem_Click(object sender, System.EventArgs e) {AskAndRun(31,"Contrast","Amount in percent",-100,100,0);}
private void gammaToolStripMenuItem_Click(object sender, System.EventArgs e) {AskAndRun(32,"Gamma","Factor in hundredths (100 = 1.0)",10,1000,100);}
unsafe private void convertToGreyscaleToolStripMenuItem_Click(object sender, System.EventArgs e) {
	int w;
	if (Module1.SV_GetGfxBuffer()==(SV_GfxBuffer*)0) {ShowError(9);return;}
	// The chosen index, 0 for Luminance or 1 for Channel Average, is the value passed to op 33.
	if ((w=AskChoiceValue("Convert to Greyscale","Weighting",0,"Luminance","Channel Average"))>=0) {RunOperationValues(33,w);}
}
private void selectGrayScalesToolStripMenuItem_Click(object sender, System.EventArgs e) {AskAndRun(34,"Gray Tablet","Number of grey levels",2,256,16);}
private void convertToAntiqueToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(35);}
private void redEyeFixToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(36);}
private void complementToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(37);}
private void negateToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(38);}
private void xOrColors8Bit2ToolStripMenuItem_Click(object sender, System.EventArgs e) {AskAndRun(39,"XOr Transformation","Value each channel is XORed with",0,255,255);}
/// <summary>
/// The three extract entries share op 40 and differ only in the value 0, 1 or 2.
/// </summary>
private void extractRedToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(40,0);}
private void extractGreenToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(40,1);}
private void extractBlueToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(40,2);}
/// <summary>
/// The five reorder entries share op 41 and each passes its own permutation of 0, 1 and 2.
/// </summary>
private void gBRToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(41,1,2,0);}
private void bRGToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(41,2,0,1);}
private void bGRToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(41,2,1,0);}
private void gRBToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(41,1,0,2);}
private void rBGToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(41,0,2,1);}
unsafe private void resetChannelToolStripMenuItem_Click(object sender, System.EventArgs e) {
	int ch,v;
	if (Module1.SV_GetGfxBuffer()==(SV_GfxBuffer*)0) {ShowError(9);return;}
	// The channel index follows the listed order, 0 for Red to 3 for Alpha, and goes first,
	// followed by the value from AskValue.
	if ((ch=AskChoiceValue("Set/Reset Channel","Channel",0,"Red","Green","Blue","Alpha"))>=0 &&
	    AskValue(0,255,0,"Set/Reset Channel","Value of the channel",out v)) {RunOperationValues(44,ch,v);}
}
/// <summary>
/// Alpha Tablet: one of the other non-empty layers is chosen, then the opacity; the library reads
/// that layer itself.
/// </summary>
unsafe private void alphaBlendToolStripMenuItem_Click(object sender, System.EventArgs e) {
	// One entry fewer than LAYERS, since the current slot is never offered.
	string[] names=new string[Module1.LAYERS-1];
	int[] slots=new int[Module1.LAYERS-1];
	int i,n=0,v;
	if (Module1.SV_GetGfxBuffer()==(SV_GfxBuffer*)0) {ShowError(9);return;}
	for (i=0;i<Module1.LAYERS;i++)
	{
		// names and slots fill in step, so entry k of the list belongs to slot slots[k].
		if (i!=Module1.cur_slot && Module1.SV_GetLayerBuffer(i)!=(SV_GfxBuffer*)0) {names[n]="Layer "+i;slots[n++]=i;}
	}
	// Without another layer holding an image, error 21 is shown and nothing is asked.
	if (n==0) {ShowError(21);return;}
	// Only names is cut to n, so the choice shows no empty entries; slots keeps its length but is
	// read below index n only.
	Array.Resize(ref names,n);
	// Example: with cur_slot 1 and images in slots 0 and 3, the list is "Layer 0", "Layer 3", and
	// choosing the second passes slot 3 together with the opacity.
	if ((i=AskChoiceValue("Alpha Tablet","Layer to blend in",0,names))>=0 &&
	    AskValue(0,100,50,"Alpha Tablet","Opacity in percent",out v)) {RunOperationValues(45,slots[i],v);}
}
private void addAlphaToolStripMenuItem_Click(object sender, System.EventArgs e) {AskAndRun(46,"Add Alpha","Value of the alpha channel",0,255,255);}
private void extractAlphaToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(47);}
private void invertAlphaToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(48);}
private void stripAlphaToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(20);}
private void optimizeAlphaToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(49);}
private void alphaChannelToolStripMenuItem1_Click(object sender, System.EventArgs e) {ImportAlpha(0);}
private void alphaChannelToolStripMenuItem1B_Click(object sender, System.EventArgs e) {ImportAlpha(1);}
/// <summary>
/// Export > Alpha Channel: the alpha as an 8-bit grey image (op 47 into a new buffer), saved by the
/// library's saver while it stands in the current slot.
/// </summary>
unsafe private void alphaChannelToolStripMenuItem2_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *source=Module1.SV_GetGfxBuffer();
	SV_GfxBuffer *grey=(SV_GfxBuffer*)0;
	sbyte *px;
	// Stays 9 when there is no current image, which ShowError then reports.
	uint f=9;
	if (source!=(SV_GfxBuffer*)0) {f=DoOperation(source,&grey,47,(SVConfig*)0);}
	if (f==0)
	{
		saveFileSave.InitialDirectory=loadRememberPath;
		// On cancel the grey buffer is freed and the status line is left as it was.
		if (saveFileSave.ShowDialog()!=DialogResult.OK) {Module1.SV_FreeGfxBuffer(grey);return;}
		px=Module1._stringtochar(saveFileSave.FileName);
		Module1.SV_SwapContent(source,grey);
		f=Module1.SV_Save(px,0,(sbyte*)0);
		// Swapped back before grey is freed, so the current buffer again holds the image and the
		// freed buffer holds the operation's result.
		Module1.SV_SwapContent(source,grey);
		Module1._freechar(px);
		Module1.SV_FreeGfxBuffer(grey);
	}
	if (f!=0) {ShowError(f);} else {labelStatus.Text=TXT_DONE;}
}

/// <summary>
/// Import > Alpha Channel: an image file chosen; mode 0 its grey values, mode 1 its alpha become
/// the alpha (clipped to the image). The old image becomes the undo copy.
/// </summary>
unsafe private void ImportAlpha(int mode)
{
	SV_GfxBuffer *source=Module1.SV_GetGfxBuffer();
	SV_GfxBuffer *img=(SV_GfxBuffer*)0;
	SV_GfxBuffer *work;
	sbyte *px;
	uint f;
	if (source==(SV_GfxBuffer*)0) {ShowError(9);return;}
	openFileLoad.InitialDirectory=loadRememberPath;
	if (openFileLoad.ShowDialog()!=DialogResult.OK) {return;}
	px=Module1._stringtochar(openFileLoad.FileName);
	f=Module1.SV_LoadGfxBuffer(px,&img);
	Module1._freechar(px);
	if (f==0)
	{
		// The alpha is set on a copy, so a failing SV_SetAlphaFrom leaves the current image
		// unchanged.
		work=Module1.SV_CopyGfxBuffer(source);
		f=Module1.SV_SetAlphaFrom(work,img,mode);
		// The loaded image is freed whether or not the alpha could be taken from it.
		Module1.SV_FreeGfxBuffer(img);
		if (f==0) {Module1.SV_SwapContent(source,work);}
		// After the swap work holds the previous image; it replaces undobuf only when undo is
		// checked and undoskip is 0, else it is freed.
		if (f==0 && undoskip==0 && checkBoxUndo.Checked) {Module1.SV_FreeGfxBuffer(undobuf);undobuf=work;}
		else {Module1.SV_FreeGfxBuffer(work);}
	}
	if (f!=0) {ShowError(f);return;}
	modified=1;
	UpdatePreview(0,null);
	UpdateImageInfo(source,null);
	labelStatus.Text=TXT_DONE;
}

}
}
