using System;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
// The sub-format chosen in comboBoxSubFormat (null: the saver's default); SaveFile passes it to
// SV_Save as "SAVER;SUBFORMAT".
private string saveSubFormat;
private string TXT_NO_RECOVERY="There is no temporary image to recover.";
private string TXT_REQUEST_RECOVERY="Reload the last temporary image?";

/// <summary>Draws the marked area, or else the current image, scaled into the page's margins.</summary>
unsafe private void PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
	SV_GfxBuffer *source=(area!=(SV_GfxBuffer*)0)?area:Module1.SV_GetGfxBuffer();
	Rectangle m=e.MarginBounds;
	double f;
	e.HasMorePages=false;
	if (source==(SV_GfxBuffer*)0) {return;}
	f=Math.Min((double)m.Width/(*source).width,(double)m.Height/(*source).height);
	using (Bitmap bmp=Module1.SV_GfxBufferToBitmap(source,(checkBoxAlpha.Checked)?1:0))
	{
		e.Graphics.DrawImage(bmp,new Rectangle(m.X,m.Y,(int)((*source).width*f),(int)((*source).height*f)));
	}
}

/// <summary>files sorted by name, for browsing and the dia show.</summary>
private static FileInfo[] SortedByName(FileInfo[] files) {
	Array.Sort(files,delegate(FileInfo a,FileInfo b) {return(String.Compare(a.Name,b.Name,StringComparison.OrdinalIgnoreCase));});
	return(files);
}

/// <summary>Shows the images of files one after the other in a View window (see View.ShowDialogDia).</summary>
unsafe private void DiaShow(FileInfo[] files) {
	SortedByName(files);
	_diaview=new View((SV_GfxBuffer*)0,(checkBoxAlpha.Checked)?1:0,(checkBoxAutoCM.Checked)?1:0);
	ViewOptions(_diaview);
	_diaval=files;
	_dianext=0;
	ShowDiaThread();
	if (_diaview._shown==0) {ShowError(9);} else {labelStatus.Text=TXT_DONE;}
	if (_diaview._img!=null) {_diaview._img.Dispose();}
	_diaview.Dispose();
	_diaview=null;
}

/// <summary>The view and dia show options of groupBoxViewDia for v.</summary>
private void ViewOptions(View v) {
	v.Options((checkBoxFixedSize.Checked && checkBoxFixedSize.Enabled)?(int)numericFixWidth.Value:0,(int)numericFixHeight.Value,
		(checkBoxFullScreen.Checked)?1:0,(checkBoxBorderLess.Checked)?1:0,(checkBoxRotate.Checked)?1:0,(checkBoxLoop.Checked)?1:0);
}

/// <summary>Lists the library's savers in comboBoxFormat; the first is chosen.</summary>
unsafe private void FillFormats() {
	SVObject **svo=Module1.SV_GetSVClass()->Savers;
	for (int i=0;svo[i]!=null;i++) {comboBoxFormat.Items.Add(Module1._chartostring(svo[i]->Name));}
	if (comboBoxFormat.Items.Count>0) {comboBoxFormat.SelectedIndex=0;}
}

/// <summary>The saver of that name, or null.</summary>
unsafe private SVObject* FindSaver(string name) {
	SVObject **svo=Module1.SV_GetSVClass()->Savers;
	for (int i=0;svo[i]!=null;i++)
	{
		if (String.Compare(Module1._chartostring(svo[i]->Name),name,true)==0) {return(svo[i]);}
	}
	return((SVObject*)0);
}

unsafe private void toolStripSave_Click(object sender, System.EventArgs e) {
	SVObject *svo=FindSaver(comboBoxFormat.Text);
	string ext;
	if (Module1.SV_GetGfxBuffer()==(SV_GfxBuffer*)0) {ShowError(9);return;}
	if (svo==(SVObject*)0) {ShowError(22);return;}
	ext=Module1._chartostring((*svo).Ext);
	saveFileSave.Filter=comboBoxFormat.Text+" (*."+ext+")|*."+ext+"|*.*|*.*";
	saveFileSave.DefaultExt=ext;
	saveFileSave.InitialDirectory=loadRememberPath;
	saveFileSave.FileName=Path.GetFileNameWithoutExtension(loadRememberFile)+"."+ext;
	if (saveFileSave.ShowDialog()==DialogResult.OK) {SaveFile(saveFileSave.FileName);}
}

/// <summary>
/// Saves the current image in the chosen format and sub-format on a thread, with the progress
/// protocol of LoadFile. Returns 0 or the library's error code.
/// </summary>
unsafe private int SaveFile(string name) {
	Thread trds;
	ProgressStart();
	labelStatus.Text="Saving "+name+"...";
	st_name=Module1._stringtochar(name);
	st_info=Module1._stringtochar(comboBoxFormat.Text+((saveSubFormat!=null)?";"+saveSubFormat:""));
	st_checked=(checkBoxMetaSave.Checked)?1:0;
	trds=new Thread(new ThreadStart(this.SaveThreadProc));
	trds.Start();
	while (!trds.Join(50)) {Application.DoEvents();}
	Module1._freechar(st_name);
	Module1._freechar(st_info);
	st_name=null;
	st_info=null;
	ProgressEnd();
	if (st_retval!=0) {ShowError((uint)st_retval);}
	else
	{
		modified=0;
		labelStatus.Text=TXT_DONE;
	}
	return(st_retval);
}

unsafe private void comboBoxFormat_TextChanged(object sender, System.EventArgs e) {
	SVObject *svo=FindSaver(comboBoxFormat.Text);
	comboBoxSubFormat.Items.Clear();
	comboBoxSubFormat.Text="";
	saveSubFormat=null;
	if (svo==(SVObject*)0) {labelFileFormat.Text=Module1._chartostring(Module1.SVL_GetErrorString(22));return;}
	labelFileFormat.Text=Module1._chartostring((*svo).Info);
	for (int i=0;i<(*svo).SubNum;i++) {comboBoxSubFormat.Items.Add(Module1._chartostring((*svo).SubNames[i]));}
	if (comboBoxSubFormat.Items.Count>0) {comboBoxSubFormat.SelectedIndex=0;}
}

private void comboBoxSubFormat_TextChanged(object sender, System.EventArgs e) {
	// A text that is none of the saver's sub-formats goes to the library, which answers 12.
	saveSubFormat=(comboBoxSubFormat.Text.Length>0)?comboBoxSubFormat.Text:null;
}

/// <summary>Loads lastfile's neighbour name (see GetFwdBackFile) when there is one.</summary>
private void LoadNeighbour(string name) {
	if (name!=null) {LoadFile(name);} else {ShowError(2);}
}
private void buttonBackward_Click(object sender, System.EventArgs e) {LoadNeighbour(fileBack);}
private void buttonForward_Click(object sender, System.EventArgs e) {LoadNeighbour(fileFwd);}
private void buttonFullBackward_Click(object sender, System.EventArgs e) {LoadNeighbour(fileFirst);}
private void buttonFullForward_Click(object sender, System.EventArgs e) {LoadNeighbour(fileLast);}

/// <summary>Shows the current image in a View window with the options of groupBoxViewDia.</summary>
unsafe private void toolStripView_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *gfxb=Module1.SV_GetGfxBuffer();
	View v;
	if (gfxb==(SV_GfxBuffer*)0) {ShowError(9);return;}
	v=new View(gfxb,(checkBoxAlpha.Checked)?1:0,(checkBoxAutoCM.Checked)?1:0);
	ViewOptions(v);
	v.ShowDialog(this);
	v._img.Dispose();
	v.Dispose();
}
private void pictureBoxPreview_Click(object sender, System.EventArgs e) {toolStripView_Click(sender,e);}

/// <summary>Reloads svtempfile (the last clipboard or screenshot image) as a virtual image.</summary>
unsafe private void recoveryToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *gfxb;
	sbyte *px;
	uint svret;
	if (!File.Exists(svtempfile)) {labelStatus.Text=TXT_ERROR+" "+TXT_NO_RECOVERY;return;}
	if (MessageBox.Show(TXT_REQUEST_RECOVERY,TXT_SVIEW5_REQUEST,MessageBoxButtons.YesNo,MessageBoxIcon.Question)!=DialogResult.Yes) {return;}
	undoskip=1;
	checkBoxArea.Checked=false;
	px=Module1._stringtochar(svtempfile);
	svret=Module1.SV_Load(px,0);
	Module1._freechar(px);
	if (svret!=0) {labelStatus.Text=TXT_ERROR_LOADING+": "+Module1._chartostring(Module1.SVL_GetErrorString(svret));}
	else
	{
		gfxb=Module1.SV_GetGfxBuffer();
		is_virtual=1;
		modified=0;
		lastfile=TXT_NO_FILE_LOADED;
		labelFileName.Text=lastfile;
		labelStatus.Text=TXT_DONE;
		UpdateMetaStatus(gfxb);
		UpdateImageInfo(gfxb,null);
		UpdatePreview(0,null);
	}
	undoskip=0;
}

unsafe private void checkBoxMetaLoad_CheckedChanged(object sender, System.EventArgs e) {
	SV_GfxBuffer *gfxb=Module1.SV_GetGfxBuffer();
	UpdateMetaStatus(gfxb);
	UpdateImageInfo(gfxb,null);
}
private void comboBoxViewMode_TextChanged(object sender, System.EventArgs e) {
	PictureBoxSizeMode m;
	// An unknown text (typed into the box) keeps the current mode.
	if (Enum.TryParse<PictureBoxSizeMode>(comboBoxViewMode.Text,out m)) {pictureBoxPreview.SizeMode=m;}
}
}
}
