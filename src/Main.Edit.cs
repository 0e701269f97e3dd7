using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
// The preview image with the area's frame that buttonToggle shows (off once the preview changes).
private Image areaframe=null;

/// <summary>The clipboard's image as openFromClipboard reads it: Bitmap first, then the "PNG" stream.</summary>
private Bitmap ClipboardImage()
{
	IDataObject idat=Clipboard.GetDataObject();
	Bitmap bmp=null;
	MemoryStream png;
	if (idat==null) {return(null);}
	if (idat.GetDataPresent(DataFormats.Bitmap)==true) {bmp=(Bitmap)idat.GetData(DataFormats.Bitmap);}
	if (bmp==null && idat.GetDataPresent("PNG")==true)
	{
		png=(MemoryStream)idat.GetData("PNG");
		if (png!=null) {bmp=(Bitmap)Bitmap.FromStream(png,true);}
	}
	return(bmp);
}

/// <summary>
/// alpha 0/blend 0 pastes opaque, alpha 1 keeps the pasted alpha, blend 1 blends it over the image,
/// at the area's top-left corner (or the image's). Without an image the clipboard image is opened.
/// </summary>
unsafe private void pasteFromClipboard(object sender, System.EventArgs e, int alpha, int blend)
{
	SV_GfxBuffer *source=Module1.SV_GetGfxBuffer();
	SV_GfxBuffer* clip,before;
	Bitmap bmp;
	if (source==(SV_GfxBuffer*)0) {openFromClipboard(alpha);return;}
	bmp=ClipboardImage();
	if (bmp==null) {labelStatus.Text=TXT_ERROR_LOADING+".";return;}
	clip=Module1.SV_BitmapToGfxBuffer(bmp);
	bmp.Dispose();
	before=Module1.SV_CopyGfxBuffer(source);
	Module1.SV_PasteGfxBuffer(source,clip,(area!=(SV_GfxBuffer*)0)?areaL:0,(area!=(SV_GfxBuffer*)0)?areaT:0,alpha+blend);
	Module1.SV_FreeGfxBuffer(clip);
	EditDone(source,before,0);
}

/// <summary>
/// After a change made here rather than by DoOperation: on success the copy taken before becomes
/// the undo copy (undo on) and the window is updated; else the error text is shown.
/// </summary>
unsafe private void EditDone(SV_GfxBuffer *source, SV_GfxBuffer *before, uint f)
{
	if (f!=0 || checkBoxUndo.Checked==false) {Module1.SV_FreeGfxBuffer(before);}
	if (f!=0) {ShowError(f);return;}
	if (checkBoxUndo.Checked) {FreeUndo();undobuf=before;}
	modified=1;
	RefreshArea();
	UpdatePreview(0,null);
	UpdateImageInfo(source,null);
	labelStatus.Text=TXT_DONE;
}

private void cutToolStripMenuItem_Click(object sender, System.EventArgs e) {
	copyToClipboard(1);
	AreaOperation(28);
}

/// <summary>
/// Runs op (crop or erase) with the marked area, or the whole image, as config values L,T,W,H.
/// The operation itself works on the whole image, so area is hidden from DoOperation meanwhile.
/// </summary>
unsafe private uint AreaOperation(int op)
{
	SV_GfxBuffer *source=Module1.SV_GetGfxBuffer();
	SV_GfxBuffer *marked=area;
	uint f;
	if (source==(SV_GfxBuffer*)0) {ShowError(9);return(9);}
	if (marked==(SV_GfxBuffer*)0) {return(RunOperationValues(op,0,0,(*source).width,(*source).height));}
	area=(SV_GfxBuffer*)0;
	f=RunOperationValues(op,areaL,areaT,(*marked).width,(*marked).height);
	area=marked;
	RefreshArea();
	return(f);
}

/// <summary>
/// The alpha channel of the area (or the image) to the clipboard: png 0 as a grey image (Bitmap
/// and "PNG" stream), png 1 as copyToClipboard(1) does. Returns 0 or the error code shown.
/// </summary>
unsafe private uint CopyAlpha(int png)
{
	SV_GfxBuffer *source=Module1.SV_GetGfxBuffer();
	SV_GfxBuffer *gray;
	Bitmap bmp;
	if (source==(SV_GfxBuffer*)0) {ShowError(9);return(9);}
	if (area!=(SV_GfxBuffer*)0) {source=area;}
	if (((*source).img_channels & 2)==0) {ShowError(10);return(10);}
	if (png!=0) {copyToClipboard(1);return(0);}
	gray=Module1.SV_AlphaToGray(source);
	bmp=Module1.SV_GfxBufferToBitmap(gray,0);
	Module1.SV_FreeGfxBuffer(gray);
	ClipboardImage(bmp);
	labelStatus.Text=(area!=(SV_GfxBuffer*)0)?TXT_CLIP_COPY_AREA:TXT_CLIP_COPY_IMAGE;
	return(0);
}

/// <summary>img on the clipboard as a Bitmap and as a "PNG" stream, which Mono also reads back.</summary>
private static void ClipboardImage(Image img)
{
	MemoryStream png=new MemoryStream();
	img.Save(png,ImageFormat.Png);
	DataObject d=new DataObject();
	d.SetData(DataFormats.Bitmap,true,img);
	d.SetData("PNG",true,png);
	Clipboard.SetDataObject(d,false);
}

/// <summary>The clipboard image's grey values (mode 0) or alpha (mode 1) as the image's alpha.</summary>
unsafe private void PasteAlpha(int mode)
{
	SV_GfxBuffer *source=Module1.SV_GetGfxBuffer();
	SV_GfxBuffer* clip,before;
	Bitmap bmp;
	uint f;
	if (source==(SV_GfxBuffer*)0) {ShowError(9);return;}
	bmp=ClipboardImage();
	if (bmp==null) {labelStatus.Text=TXT_ERROR_LOADING+".";return;}
	clip=Module1.SV_BitmapToGfxBuffer(bmp);
	bmp.Dispose();
	before=Module1.SV_CopyGfxBuffer(source);
	f=Module1.SV_PasteAlpha(source,clip,(area!=(SV_GfxBuffer*)0)?areaL:0,(area!=(SV_GfxBuffer*)0)?areaT:0,mode);
	Module1.SV_FreeGfxBuffer(clip);
	EditDone(source,before,f);
}

private void cutAlphaImageToolStripMenuItem_Click(object sender, System.EventArgs e) {if (CopyAlpha(0)==0) {RunOperation(20);}}
private void cutAlphaToolStripMenuItem_Click(object sender, System.EventArgs e) {if (CopyAlpha(1)==0) {RunOperation(20);}}
private void copyAlphaImageToolStripMenuItem_Click(object sender, System.EventArgs e) {CopyAlpha(0);}
private void copyAlphaToolStripMenuItem_Click(object sender, System.EventArgs e) {CopyAlpha(1);}
private void pasteAlphaImageToolStripMenuItem_Click(object sender, System.EventArgs e) {PasteAlpha(0);}
private void pasteAlphaToolStripMenuItem_Click(object sender, System.EventArgs e) {PasteAlpha(1);}

/// <summary>
/// Builds area from the image's part l,t,w,h (crop with a destination) and shows it. Returns 0 or
/// the library's error code (12 when the part leaves the image).
/// </summary>
unsafe private uint SetArea(int l, int t, int w, int h)
{
	SV_GfxBuffer *part=(SV_GfxBuffer*)0;
	SVConfig *config=Module1.SV_NewConfig(l,t,w,h);
	uint f=Module1.SV_Operation(Module1.SV_GetGfxBuffer(),&part,27,config);
	Module1.SV_FreeConfig(config);
	if (f!=0) {return(f);}
	Module1.SV_FreeGfxBuffer(area);
	area=part;
	areaL=l;
	areaT=t;
	labelArea.Text=""+w+" x "+h;
	labelAreaPos.Text="x / y: "+l+" x "+t;
	labelArea.Visible=true;
	labelAreaPos.Visible=true;
	buttonArea.Visible=true;
	buttonToggle.Visible=true;
	return(0);
}

/// <summary>Takes the marked part again from the changed image; unmarks it when it no longer fits.</summary>
unsafe private void RefreshArea()
{
	if (area!=(SV_GfxBuffer*)0 && SetArea(areaL,areaT,(*area).width,(*area).height)!=0) {checkBoxArea.Checked=false;}
}

/// <summary>Opens the area dialog on the image; OK marks its area. Returns 0, 9 or 11 (cancelled).</summary>
unsafe private uint SelectArea()
{
	SV_GfxBuffer *source=Module1.SV_GetGfxBuffer();
	DialogAreaSelect d;
	uint f=11;
	if (source==(SV_GfxBuffer*)0) {return(9);}
	d=new DialogAreaSelect();
	d.ShowDialogP(source);
	if (d._exit==0) {f=SetArea(d.numL,d.numT,d.numW,d.numH);}
	d.Dispose();
	return(f);
}

unsafe private void checkBoxArea_CheckedChanged(object sender, System.EventArgs e) {
	uint f;
	if (checkBoxArea.Checked)
	{
		f=SelectArea();
		if (f!=0) {checkBoxArea.Checked=false;ShowError(f);}
		return;
	}
	Module1.SV_FreeGfxBuffer(area);
	area=(SV_GfxBuffer*)0;
	if (areaframe!=null && pictureBoxPreview.Image==areaframe) {UpdatePreview(0,null);}
	labelArea.Visible=false;
	labelAreaPos.Visible=false;
	buttonArea.Visible=false;
	buttonToggle.Visible=false;
}

private void buttonArea_Click(object sender, System.EventArgs e) {SelectArea();}

/// <summary>Shows or hides a red frame of the area in the preview, as DialogAreaSelect's "T" does.</summary>
unsafe private void buttonToggle_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *source=Module1.SV_GetGfxBuffer();
	Bitmap bmp;
	if (pictureBoxPreview.Image==areaframe || area==(SV_GfxBuffer*)0 || source==(SV_GfxBuffer*)0) {areaframe=null;UpdatePreview(0,null);return;}
	bmp=Module1.SV_GfxBufferToBitmap(source,(checkBoxAlpha.Checked)?1:0);
	// The preview is stretched, so the pen is as wide in image pixels as 3 preview pixels.
	using (Pen pen=new Pen(Color.Red,3f*Math.Max(1f,(float)(*source).width/pictureBoxPreview.Width)))
	using (Graphics g=Graphics.FromImage(bmp))
	{
		pen.Alignment=PenAlignment.Inset;
		g.DrawRectangle(pen,areaL,areaT,(*area).width,(*area).height);
	}
	UpdatePreview(0,bmp);
	areaframe=bmp;
}

/// <summary>Crops the image to the area; with select, or with none marked, the area is asked first.</summary>
unsafe private void CropArea(int select)
{
	if (select!=0 || area==(SV_GfxBuffer*)0) {markToolStripMenuItem_Click(this,EventArgs.Empty);}
	if (area!=(SV_GfxBuffer*)0 && AreaOperation(27)==0) {checkBoxArea.Checked=false;}
}
private void cropToolStripMenuItem1_Click(object sender, System.EventArgs e) {CropArea(0);}
private void cropToolStripMenuItem_Click(object sender, System.EventArgs e) {CropArea(1);}

unsafe private void EraseArea(int op)
{
	if (Module1.SV_GetGfxBuffer()==(SV_GfxBuffer*)0) {ShowError(9);}
	else if (area==(SV_GfxBuffer*)0) {ShowError(19);}
	else {AreaOperation(op);}
}
private void cutToolStripMenuItem1_Click(object sender, System.EventArgs e) {EraseArea(28);}
private void cutInverseToolStripMenuItem_Click(object sender, System.EventArgs e) {EraseArea(29);}

unsafe private void FreeUndo()
{
	Module1.SV_FreeGfxBuffer(undobuf);
	undobuf=(SV_GfxBuffer*)0;
}

private void checkBoxUndo_Click(object sender, System.EventArgs e) {
	// Checked, DoOperation takes the copy before each operation; unchecked, the copy goes.
	if (checkBoxUndo.Checked==false) {FreeUndo();}
}

/// <summary>Swaps the image with the undo copy, so a second Undo redoes.</summary>
unsafe private void undoToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *source=Module1.SV_GetGfxBuffer();
	if (source==(SV_GfxBuffer*)0) {ShowError(9);return;}
	if (undobuf==(SV_GfxBuffer*)0) {ShowError(20);return;}
	Module1.SV_SwapContent(source,undobuf);
	RefreshArea();
	UpdatePreview(0,null);
	UpdateImageInfo(source,null);
	UpdateMetaStatus(source);
	labelStatus.Text=TXT_DONE;
}

/// <summary>Makes slot i current, shows its image and marks its button as the designer does Layer0.</summary>
unsafe private void SelectLayer(int i)
{
	Button[] buttons={Layer0,Layer1,Layer2,Layer3,Layer4,Layer5,Layer6,Layer7};
	SV_GfxBuffer *gfxb;
	checkBoxArea.Checked=false;
	FreeUndo();
	Module1.SV_SetLayer(i);
	for (int j=0;j<buttons.Length;j++)
	{
		buttons[j].FlatStyle=(j==i)?FlatStyle.Flat:FlatStyle.Standard;
		buttons[j].ForeColor=(j==i)?SystemColors.ControlDarkDark:SystemColors.Highlight;
	}
	gfxb=Module1.SV_GetGfxBuffer();
	labelFileName.Text=(gfxb!=(SV_GfxBuffer*)0)?Path.GetFileName(Module1._chartostring((*gfxb).filename)):"";
	UpdateMetaStatus(gfxb);
	UpdateImageInfo(gfxb,null);
	UpdatePreview((gfxb!=(SV_GfxBuffer*)0)?0:1,null);
	labelStatus.Text=TXT_DONE;
}
private void Layer0_Click(object sender, System.EventArgs e) {SelectLayer(0);}
private void Layer1_Click(object sender, System.EventArgs e) {SelectLayer(1);}
private void Layer2_Click(object sender, System.EventArgs e) {SelectLayer(2);}
private void Layer3_Click(object sender, System.EventArgs e) {SelectLayer(3);}
private void Layer4_Click(object sender, System.EventArgs e) {SelectLayer(4);}
private void Layer5_Click(object sender, System.EventArgs e) {SelectLayer(5);}
private void Layer6_Click(object sender, System.EventArgs e) {SelectLayer(6);}
private void Layer7_Click(object sender, System.EventArgs e) {SelectLayer(7);}

unsafe private void LayerX_Click(object sender, System.EventArgs e) {
	if (Module1.SV_GetGfxBuffer()==(SV_GfxBuffer*)0) {ShowError(9);return;}
	if (MessageBox.Show("Empty layer "+Module1.cur_slot+"?",TXT_SVIEW5_REQUEST,MessageBoxButtons.YesNo,
		MessageBoxIcon.Warning)!=DialogResult.Yes) {return;}
	Module1.SV_ResetHandle(1,1,1);
	SelectLayer(Module1.cur_slot);
}

private void LayerEdit_Click(object sender, System.EventArgs e) {alphaBlendToolStripMenuItem_Click(sender,e);}
}
}
