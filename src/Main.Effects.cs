/*
 * Menu handlers that draw text, figures, colour and effects into the current image. Handlers that
 * ask for values first check there is an image (error 9), then ask through the helper dialogs at
 * the end of the file and hand the answers to RunOperationValues, RunOperation or RunOperationText
 * with an operation number. Each helper returns null, false or -1 after Cancel, and the handlers
 * stop there without running anything. Strings for the native dialogs are made with _stringtochar
 * and freed once the dialog has closed.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
unsafe private void addTextToolStripMenuItem_Click(object sender, System.EventArgs e)
{
	SV_GfxBuffer *source=Module1.SV_GetGfxBuffer();
	int x=0,y=0,size=0,rgb=0xFFFFFF;
	string text;
	if (source==(SV_GfxBuffer*)0) {ShowError(9);return;}
	// The default letter height is a tenth of the image height but at least 8: a 600-pixel-high
	// image gives 60, a 50-pixel-high one gives 8.
	size=Math.Max(8,(*source).height/10);
	text=AskStringValue("Add Text","The text drawn into the image.","Text");
	// The || chain stops at the first cancelled dialog, so later questions are not asked. Left and
	// top are bounded by the image, and size by 1..1000.
	if (text==null || !AskValue(0,(*source).width-1,x,"Left","The left edge of the text.",out x) || !AskValue(0,(*source).height-1,y,"Top","The top edge of the text.",out y)
		|| !AskValue(1,1000,size,"Size","The height of the letters in pixels.",out size) || !AskColorValue(ref rgb)) {return;}
	RunOperationText(60,text,x,y,size,rgb);
}
unsafe private void addFigureToolStripMenuItem_Click(object sender, System.EventArgs e)
{
	SV_GfxBuffer *source=Module1.SV_GetGfxBuffer();
	int kind,x=0,y=0,w,h,rgb=0xFFFFFF;
	if (source==(SV_GfxBuffer*)0) {ShowError(9);return;}
	// The default box is half the image in each direction, starting at the top-left corner.
	w=(*source).width/2;
	h=(*source).height/2;
	// kind is the index of the chosen item (0, 1 or 2) and goes to operation 61 as its first
	// value.
	kind=AskChoiceValue("Figure","The figure drawn into the image.",0,"Rectangle","Ellipse","Line");
	if (kind<0 || !AskValue(0,(*source).width-1,x,"Left","The left edge of the box.",out x) || !AskValue(0,(*source).height-1,y,"Top","The top edge of the box.",out y)
		|| !AskValue(0,(*source).width,w,"Width","The width of the box.",out w) || !AskValue(0,(*source).height,h,"Height","The height of the box.",out h)
		|| !AskColorValue(ref rgb)) {return;}
	RunOperationValues(61,kind,x,y,w,h,rgb);
}
unsafe private void paintToolStripMenuItem_Click(object sender, System.EventArgs e)
{
	SV_GfxBuffer *source=Module1.SV_GetGfxBuffer();
	int rgb=0xFFFFFF,from;
	if (source==(SV_GfxBuffer*)0) {ShowError(9);return;}
	from=AskChoiceValue("Paint","Where the colour comes from.",0,"Color Dialog","Pick from Image");
	if (from<0) {return;}
	if (from==0) {if (!AskColorValue(ref rgb)) {return;}}
	else
	{
		DialogCPColor dc=new DialogCPColor();
		dc.ShowDialogP(source,progdir,envdir);
		// The picking dialog's exit code replaces from, so a nonzero exit returns before painting.
		from=dc._exit;
		// The channels are packed as 0xRRGGBB, so 255,128,0 gives 0xFF8000.
		rgb=(dc._R<<16)|(dc._G<<8)|dc._B;
		dc.Dispose();
		if (from!=0) {return;}
	}
	RunOperationValues(62,rgb);
}
unsafe private void watermarkToolStripMenuItem_Click(object sender, System.EventArgs e)
{
	string text;
	if (Module1.SV_GetGfxBuffer()==(SV_GfxBuffer*)0) {ShowError(9);return;}
	// The proposed text is "(C) " followed by the current year.
	text=AskStringValue("Watermark","The text drawn large and half transparent across the image.","(C) "+DateTime.Now.Year);
	if (text!=null) {RunOperationText(64,text);}
}
private void toolStripMenuItemMosaic2_Click(object sender, System.EventArgs e) {RunOperationValues(65,2);}
private void toolStripMenuItemMosaic4_Click(object sender, System.EventArgs e) {RunOperationValues(65,4);}
private void toolStripMenuItemMosaic8_Click(object sender, System.EventArgs e) {RunOperationValues(65,8);}
private void toolStripMenuItemMosaic16_Click(object sender, System.EventArgs e) {RunOperationValues(65,16);}
private void toolStripMenuItemMosaic32_Click(object sender, System.EventArgs e) {RunOperationValues(65,32);}
unsafe private void tilingToolStripMenuItem_Click(object sender, System.EventArgs e)
{
	SV_GfxBuffer *source=Module1.SV_GetGfxBuffer();
	int n=2,m=2;
	if (source==(SV_GfxBuffer*)0) {ShowError(9);return;}
	// Each count runs from 1 to the image's side, but at most 64, so a 40-pixel-wide image allows
	// at most 40 columns.
	if (AskValue(1,Math.Min(64,(*source).width),n,"Columns","How often the image repeats across.",out n)
		&& AskValue(1,Math.Min(64,(*source).height),m,"Rows","How often the image repeats down.",out m)) {RunOperationValues(66,n,m);}
}
private void waxPaintToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(67);}
private void waterPaintToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(68);}
private void redToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(69,0);}
private void greenToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(69,1);}
private void blueToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperationValues(69,2);}
/// <summary>
/// The first value is 0 for the X items and 1 for the Y items; the second value is 8 or 16.
/// </summary>
private void toolStripMenuItemScatterX8_Click(object sender, System.EventArgs e) {RunOperationValues(70,0,8);}
private void toolStripMenuItemScatterX16_Click(object sender, System.EventArgs e) {RunOperationValues(70,0,16);}
private void toolStripMenuItemScatterY8_Click(object sender, System.EventArgs e) {RunOperationValues(70,1,8);}
private void toolStripMenuItemScatterY16_Click(object sender, System.EventArgs e) {RunOperationValues(70,1,16);}
private void slicingToolStripMenuItem_Click(object sender, System.EventArgs e) {RunOperation(71);}
/// <summary>
/// Merges the non-empty layer slots into a 96-bit image in the current slot; the layer chosen
/// gives the exposure the others are scaled to. An empty current slot starts from that layer.
/// </summary>
unsafe private void hdrBlendToolStripMenuItem_Click(object sender, System.EventArgs e)
{
	System.Collections.Generic.List<string> names=new System.Collections.Generic.List<string>();
	System.Collections.Generic.List<int> slot=new System.Collections.Generic.List<int>();
	SV_GfxBuffer *b;
	int i,sel;
	// slot and names are filled together and share indexes, so the chosen list index maps straight
	// back to a slot number.
	for (i=0;i<Module1.LAYERS;i++)
	{
		b=Module1.SV_GetLayerBuffer(i);
		if (b!=(SV_GfxBuffer*)0) {slot.Add(i);names.Add("Layer "+i+" ("+(*b).width+" x "+(*b).height+" x "+(*b).depth+")");}
	}
	// Merging needs at least two occupied slots; otherwise error 21 is shown.
	if (slot.Count<2) {ShowError(21);return;}
	// The current slot's entry is preselected when it holds an image; IndexOf gives -1 otherwise,
	// and Math.Max turns that into the first entry.
	sel=AskChoiceValue("HDR Tablet","The layer of normal exposure; all "+slot.Count+" layers are merged.",Math.Max(0,slot.IndexOf(Module1.cur_slot)),names.ToArray());
	if (sel<0) {return;}
	if (Module1.SV_GetGfxBuffer()==(SV_GfxBuffer*)0)
	{
		// An empty current slot first gets a copy of the chosen layer, and operation 72 gets an
		// extra value of 1. If the operation fails, the slot is reset with SV_ResetHandle(1,1,1),
		// the same call LayerX_Click uses to empty a layer.
		Module1.SV_SetGfxBuffer(Module1.SV_CopyGfxBuffer(Module1.SV_GetLayerBuffer(slot[sel])));
		if (RunOperationValues(72,slot[sel],1)!=0) {Module1.SV_ResetHandle(1,1,1);}
	}
	else {RunOperationValues(72,slot[sel]);}
}

/// <summary>Runs op with values and a text (config Text); the text is freed with the config.</summary>
unsafe private uint RunOperationText(int op, string text, params int[] values)
{
	// The values become the config values in order; Text is set afterwards, so the text can follow
	// any number of values.
	SVConfig *config=Module1.SV_NewConfig(values);
	(*config).Text=Module1._stringtochar(text);
	uint f=RunOperation(op,config);
	Module1.SV_FreeConfig(config);
	return(f);
}

/// <summary>A text asked with DialogCPString; null after Cancel.</summary>
unsafe private string AskStringValue(string name, string desc, string cont)
{
	DialogCPString d=new DialogCPString();
	sbyte *n=Module1._stringtochar(name);
	sbyte *ds=Module1._stringtochar(desc);
	sbyte *c=Module1._stringtochar(cont);
	sbyte *m=Module1._stringtochar("");
	sbyte *t=Module1._stringtochar("Text");
	d.ShowDialogP(1,1024,c,n,ds,m,t);
	// The result is read only after OK but freed in either case, together with the five strings
	// passed in.
	string s=(d._exit==0)?Module1._chartostring(d._result):null;
	Module1._freechar(d._result);
	Module1._freechar(n);
	Module1._freechar(ds);
	Module1._freechar(c);
	Module1._freechar(m);
	Module1._freechar(t);
	d.Dispose();
	return(s);
}

/// <summary>A colour (0xRRGGBB) chosen with the standard ColorDialog; false after Cancel.</summary>
private bool AskColorValue(ref int rgb)
{
	ColorDialog d=new ColorDialog();
	d.Color=Color.FromArgb(rgb);
	bool ok=d.ShowDialog(this)==DialogResult.OK;
	// ToArgb carries an alpha byte, which is masked off so the caller gets plain 0xRRGGBB.
	if (ok) {rgb=d.Color.ToArgb()&0xFFFFFF;}
	d.Dispose();
	return(ok);
}

/// <summary>One of items chosen with DialogCPListView; its index, or -1 after Cancel.</summary>
unsafe private int AskChoiceValue(string name, string desc, int sel, params string[] items)
{
	// Each item becomes a CPSection node in a list that is allocated here and freed after the
	// dialog closes.
	List *l=(List*)Module1.AllocVec((uint)sizeof(List),1);
	CPSection *[] cs=new CPSection*[items.Length];
	DialogCPListView d=new DialogCPListView();
	sbyte *n=Module1._stringtochar(name);
	sbyte *ds=Module1._stringtochar(desc);
	int i,r=-1;
	Module1.NewList(l);
	for (i=0;i<items.Length;i++)
	{
		cs[i]=(CPSection*)Module1.AllocVec((uint)sizeof(CPSection),1);
		(*cs[i]).cps_Name=Module1._stringtochar(items[i]);
		Module1.AddTail(l,(Node*)cs[i]);
	}
	// sel must be a valid index into items, because cs[sel] is read before the dialog opens.
	d.ShowDialogP(l,sel,(*cs[sel]).cps_Name,n,ds);
	// The answer comes back as text and is matched to items by name, so duplicate item texts give
	// the first one's index.
	if (d._exit==0) {r=Array.IndexOf(items,Module1._chartostring(d._result));}
	Module1._freechar(d._result);
	for (i=0;i<items.Length;i++) {Module1._freechar((*cs[i]).cps_Name);Module1.FreeVec(cs[i]);}
	Module1.FreeVec(l);
	Module1._freechar(n);
	Module1._freechar(ds);
	d.Dispose();
	return(r);
}
}
}
