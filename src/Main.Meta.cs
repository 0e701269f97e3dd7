using System;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
/// <summary>Opens the metadata dialog on the current image's record, then refreshes the "M" button.</summary>
unsafe private void showEXIFIPTCToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *source=Module1.SV_GetGfxBuffer();
	SVOSpecialInfo *si=Module1.SV_GetMetaData();
	if (source==(SV_GfxBuffer*)0) {ShowError(9);return;}
	if (si==(SVOSpecialInfo*)0) {ShowError(15);return;}
	DialogShowEXIF dnm=new DialogShowEXIF();
	dnm.ShowDialogP(si,Module1.SV_GetSVClass(),"SView5 "+sv_ver,(checkBoxAutoCM.Checked)?1:0,progdir);
	dnm.Dispose();
	UpdateMetaStatus(source);
	UpdateImageInfo(source,null);
}

/// <summary>Strip Meta/ICC Profile: the record is emptied, profile included.</summary>
unsafe private void stripMetaInformationToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *source=Module1.SV_GetGfxBuffer();
	uint f=Module1.SV_StripMetaData();
	if (f!=0) {ShowError(f);return;}
	MetaChanged(source);
}

/// <summary>After the record changed: the image counts as modified and the window follows.</summary>
unsafe private void MetaChanged(SV_GfxBuffer *source)
{
	modified=1;
	UpdateMetaStatus(source);
	UpdateImageInfo(source,null);
	labelStatus.Text=TXT_DONE;
}

/// <summary>File > Import > Meta Data > RAWMeta > XMP: an XMP file into the record.</summary>
unsafe private void xMPToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *source=Module1.SV_GetGfxBuffer();
	if (source==(SV_GfxBuffer*)0) {ShowError(9);return;}
	this.openFileLoad.InitialDirectory=loadRememberPath;
	this.openFileLoad.FileName="";
	if (this.openFileLoad.ShowDialog()!=DialogResult.OK) {return;}
	sbyte *name=Module1._stringtochar(this.openFileLoad.FileName);
	uint f=Module1.SV_LoadRawMeta(name,2);
	Module1._freechar(name);
	if (f!=0) {ShowError(f);return;}
	MetaChanged(source);
}

/// <summary>File > Export > Meta Data > RAWMeta: one block of the record through the "RawMeta"
/// saver, the sub-type named in comboBoxSubFormat, with the save thread's progress protocol.</summary>
unsafe private void metaDataToolStripMenuItem1_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *source=Module1.SV_GetGfxBuffer();
	int sub=Array.FindIndex(Module1.RawMetaTypes,delegate(string s) {return(string.Equals(s,comboBoxSubFormat.Text.Trim(),StringComparison.OrdinalIgnoreCase));});
	int len;
	if (source==(SV_GfxBuffer*)0) {ShowError(9);return;}
	if (sub<0) {labelStatus.Text=TXT_ERROR+" "+Module1._chartostring(Module1.SVL_GetErrorString(12))+" Sub-type: "+string.Join(", ",Module1.RawMetaTypes);return;}
	if (Module1.SV_GetRawMeta(Module1.SV_GetMetaData(),sub,out len)==null) {ShowError(15);return;}
	this.saveFileSave.InitialDirectory=loadRememberPath;
	this.saveFileSave.FileName=Path.GetFileNameWithoutExtension(lastfile)+"."+Module1.RawMetaTypes[sub].ToLowerInvariant();
	if (this.saveFileSave.ShowDialog()!=DialogResult.OK) {return;}
	Thread trds;
	st_name=Module1._stringtochar(this.saveFileSave.FileName);
	st_info=Module1._stringtochar("RawMeta;"+Module1.RawMetaTypes[sub]);
	st_checked=(checkBoxMetaSave.Checked)?1:0;
	Thread.VolatileWrite(ref Module1.sv_update_progress,3);
	Thread.VolatileWrite(ref Module1.sv_value_progress,0);
	trds=new Thread(new ThreadStart(this.SaveThreadProc));
	trds.Start();
	while (!trds.Join(50)) {Application.DoEvents();}
	Module1._freechar(st_name);
	Module1._freechar(st_info);
	st_name=null;st_info=null;
	Thread.VolatileWrite(ref Module1.sv_value_progress,100);
	Thread.VolatileWrite(ref Module1.sv_update_progress,2);
	if (st_retval!=0) {ShowError((uint)st_retval);} else {labelStatus.Text=TXT_DONE;}
}
}
}
