/*
 * Transform and palette commands for the current image. Most handlers pass a fixed operation
 * number and optional values to RunOperation or RunOperationValues. The others first gather input
 * through a slider (AskValue), a choice list, a color dialog, a file dialog or the preferences
 * pad, and run the operation only when the user confirms. Orientation fixing also edits the
 * metadata record, but only after giving the image its own copy.
 */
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
private void rotateFreelyToolStripMenuItem_Click(object sender, System.EventArgs e) {AskAndRun(7,"Rotate Freely","Angle in degrees, clockwise",-360,360,90);}
private void flipXLeftToRightToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(8);}
private void flipYTopToBottomToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(9);}
/// <summary>
/// These three reuse operation numbers 5, 9 and 8 from the handlers above, so each runs exactly the
/// same operation as its counterpart.
/// </summary>
private void pointToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(5);}
private void xAxisToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(9);}
private void yAxisToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(8);}
private void vertUpperCopyToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(11);}
private void vertLowerCopyToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(12);}
private void horizLeftCopyToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(13);}
private void horizRightCopyToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(14);}
unsafe private void fixOrientationToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SVOSpecialInfo *si;
	uint f;
	if (Module1.SV_GetGfxBuffer()==(SV_GfxBuffer*)0) {ShowError(9);return;}
	si=Module1.SV_GetMetaData();
	// Only orientation values 1 to 8 are acted on. Anything else, or a missing record, just
	// reports that there is no orientation.
	if (si==(SVOSpecialInfo*)0 || (*si).Orient<1 || (*si).Orient>8) {labelStatus.Text=TXT_NO_ORIENTATION;return;}
	// The record is changed below, so the image gets its own copy first (as RemoveCMS does).
	if (Module1.SV_IsUnlinkedMetaData()==0)
	{
		f=Module1.SV_UnLinkMetaData();
		// Besides 0, result 29 is let through here. The record pointer is fetched again afterwards
		// because the image's own copy may be a different record.
		if (f!=0 && f!=29) {ShowError(f);return;}
		si=Module1.SV_GetMetaData();
	}
	// Orient becomes 1 only when the operation returns 0, so a failed run leaves the value in
	// place.
	if (RunOperationValues(15,(*si).Orient)==0) {(*si).Orient=1;}
}
private void halfSizeToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(16);}
private void doubleSizeToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(17);}
unsafe private void resizeFreelyToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *source = Module1.SV_GetGfxBuffer();
	int w,h;
	if (source==(SV_GfxBuffer*)0) {ShowError(9);return;}
	if (!AskValue(1,65535,(*source).width,"Free Scaling","New width in pixels",out w)) {return;}
	// The suggested height keeps the aspect ratio: 800x600 at width 400 gives 600*400/800=300.
	// Math.Max keeps it at least 1, so 1000x1 at width 10 gives 0, which becomes 1.
	if (!AskValue(1,65535,Math.Max(1,(*source).height*w/(*source).width),"Free Scaling","New height in pixels",out h)) {return;}
	RunOperationValues(18,w,h);
}
/// <summary>
/// Operation 19 takes the value 8, 32 or 64; operation 21 below takes 0 or 1.
/// </summary>
private void toolStripMenuItemAddBorder8_Click(object sender, System.EventArgs e) {RunOperationValues(19,8);}
private void toolStripMenuItemAddBorder32_Click(object sender, System.EventArgs e) {RunOperationValues(19,32);}
private void toolStripMenuItemAddBorder64_Click(object sender, System.EventArgs e) {RunOperationValues(19,64);}
private void backgroundBlackToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(21,0);}
private void backgroundWhiteToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(21,1);}
private void referenceImagePaletteDitherToolStripMenuItem_Click(object sender, System.EventArgs e) {
	OpenFileDialog d=new OpenFileDialog();
	d.Title="Reference Image (Palette)";
	d.InitialDirectory=loadRememberPath;
	if (d.ShowDialog()==DialogResult.OK) {ReferencePalette(d.FileName);}
	d.Dispose();
}
/// <summary>Converts the image to the palette of the image file name (op 23, the name in the config's text).</summary>
unsafe private uint ReferencePalette(string name)
{
	SVConfig *config=Module1.SV_NewConfig();
	(*config).Text=Module1._stringtochar(name);
	// The config carries the file name in Text and is freed right after the run, whatever the
	// result.
	uint f=RunOperation(23,config);
	Module1.SV_FreeConfig(config);
	return(f);
}
unsafe private void allOptionsToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *source = Module1.SV_GetGfxBuffer();
	DialogSVPreferences d;
	int af=0,w=0,h=0;
	if (source==(SV_GfxBuffer*)0) {ShowError(9);return;}
	// Area values reach the dialog only when the area box is checked and an area exists; otherwise
	// all of them stay 0.
	if (checkBoxArea.Checked && area!=(SV_GfxBuffer*)0) {af=1;w=(*area).width;h=(*area).height;}
	// The converter's own settings pad; the operation reads the saved values when it runs without a config.
	d=new DialogSVPreferences();
	d.ShowDialogP(Module1.SV_Operations()[22].CPName,progdir,envdir,envarcdir,source,af,areaL,areaT,w,h);
	// Operation 22 runs without a config, and only when the dialog's _exit is 0.
	if (d._exit==0) {RunOperation(22);}
	d.Dispose();
}
unsafe private void editPalToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *source = Module1.SV_GetGfxBuffer();
	ColorDialog cd;
	byte *p;
	int i=-1;
	if (source==(SV_GfxBuffer*)0) {ShowError(9);return;}
	if ((*source).depth>8) {ShowError(8);return;}
	// One list entry "index: R G B" a palette entry.
	string[] items=new string[(*source).palnum];
	for (int k=0;k<(*source).palnum;k++)
	{
		// Palette entries are 4 bytes apart, and the first three bytes are shown as R G B; entry 5
		// starts at byte 20.
		p=(*source).palette+4*k;
		items[k]=k+": "+p[0]+" "+p[1]+" "+p[2];
	}
	i=AskChoiceValue("Palette Editor","Choose the entry to change",0,items);
	if (i<0) {return;}
	p=(*source).palette+4*i;
	cd=new ColorDialog();
	cd.Color=Color.FromArgb(p[0],p[1],p[2]);
	// The chosen index and the new red, green and blue go to operation 24. Cancel in either dialog
	// changes nothing.
	if (cd.ShowDialog()==DialogResult.OK) {RunOperationValues(24,i,cd.Color.R,cd.Color.G,cd.Color.B);}
	cd.Dispose();
}
private void increasePaletteToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(25);}
private void invertColors8BitToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(26);}
private void checkBoxAutoConv_Click(object sender, System.EventArgs e) {
	// DoOperation reads the box itself; Auto 8 only converts back what Auto 24/48/96 converted.
	checkBoxAutoConv8.Enabled=checkBoxAutoConv.Checked;
}
/// <summary>Asks a value with DialogCPSlider; false when cancelled.</summary>
unsafe private bool AskValue(int min, int max, int cont, string name, string desc, out int value)
{
	DialogCPSlider d=new DialogCPSlider();
	sbyte *n=Module1._stringtochar(name);
	sbyte *ds=Module1._stringtochar(desc);
	// The start value is clamped into min..max: min 1, max 65535 and cont 0 give 1.
	d.ShowDialogP(min,max,Math.Min(max,Math.Max(min,cont)),n,ds);
	Module1._freechar(n);Module1._freechar(ds);
	// The native strings are freed once the dialog closes, and _result and _exit are read before
	// Dispose.
	value=d._result;
	bool ok=(d._exit==0);
	d.Dispose();
	return(ok);
}
/// <summary>Runs operation op with one value asked with DialogCPSlider; Cancel changes nothing.</summary>
unsafe private void AskAndRun(int op, string name, string desc, int min, int max, int cont)
{
	int v;
	// Without an image, this reports an error and never opens the slider.
	if (Module1.SV_GetGfxBuffer()==(SV_GfxBuffer*)0) {ShowError(9);return;}
	if (AskValue(min,max,cont,name,desc,out v)) {RunOperationValues(op,v);}
}
}
}
