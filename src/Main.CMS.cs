using System;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
private void checkBoxAutoCM_CheckedChanged(object sender, System.EventArgs e) {UpdatePreview(0,null);}
private void stripColorSpaceInformationToolStripMenuItem_Click(object sender, System.EventArgs e) {StripCMS(0);}
private void stripMetaApplyColorSpaceToolStripMenuItem_Click(object sender, System.EventArgs e) {StripCMS(1);}

/// <summary>
/// Strip (apply 0) or Apply+Strip (apply 1) of the current image's profile; without an image or
/// a profile the library's text says so.
/// </summary>
unsafe private void StripCMS(int apply)
{
	SV_GfxBuffer *source = Module1.SV_GetGfxBuffer();
	uint f;
	if (source==(SV_GfxBuffer*)0) {f=9;}
	else if (CheckCMS()==0) {f=16;}
	else if (apply!=0) {f=ApplyAndRemoveCMS(source,1);}
	else {f=RemoveCMS();}
	CMSDone(source,f);
}

/// <summary>
/// After a change of the profile or of the pixels: the buttons, the preview, the info labels and
/// the status line follow.
/// </summary>
unsafe private void CMSDone(SV_GfxBuffer *source, uint f)
{
	if (source!=(SV_GfxBuffer*)0 && f==0) {modified=1;}
	UpdateMetaStatus(source);
	UpdatePreview(0,null);
	UpdateImageInfo(source,null);
	if (f!=0) {ShowError(f);} else {labelStatus.Text=TXT_DONE;}
}

/// <summary>
/// Makes icc (a handle to a profile of len bytes) the current image's profile after an unlink; the
/// old profile is freed. Returns 0 or the error code; on an error icc is freed.
/// </summary>
unsafe private uint SetCMS(uint icc, int len)
{
	SVOSpecialInfo *si;
	uint f=RemoveCMS();
	si=Module1.SV_GetMetaData();
	if (f==29) {f=0;}
	if (f==0 && si==(SVOSpecialInfo*)0) {f=15;}
	if (f!=0) {Module1.FreeVec(icc);return(f);}
	(*si).icc_profile=icc;
	(*si).icc_len=len;
	return(0);
}

unsafe private void colorSpaceInfoToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *source = Module1.SV_GetGfxBuffer();
	if (source==(SV_GfxBuffer*)0) {ShowError(9);return;}
	DialogSVColorSpace dcs=new DialogSVColorSpace();
	dcs.ShowDialogP(Module1.SV_GetMetaData(),source,(SV_GfxBuffer*)0,(SV_GfxBuffer*)0,(SV_GfxBuffer*)0,(checkBoxAutoCM.Checked)?1:0,progdir);
	dcs.Dispose();
}

private void iCCPCMSDataToolStripMenuItem_Click(object sender, System.EventArgs e) {
	OpenFileDialog ofd=new OpenFileDialog();
	ofd.Filter="ICC Profiles (*.icc;*.icm)|*.icc;*.icm|All Files (*.*)|*.*";
	if (ofd.ShowDialog()==DialogResult.OK) {ImportICC(ofd.FileName);}
	ofd.Dispose();
}

/// <summary>An .icc/.icm file becomes the current image's profile; a file LittleCMS cannot read is refused.</summary>
unsafe private uint ImportICC(string name)
{
	SV_GfxBuffer *source = Module1.SV_GetGfxBuffer();
	byte[] data;
	byte *mem;
	uint icc,f;
	if (source==(SV_GfxBuffer*)0) {ShowError(9);return(9);}
	try {data=File.ReadAllBytes(name);} catch (Exception) {ShowError(3);return(3);}
	mem=(byte*)Module1.AllocVec((uint)data.Length,0);
	Marshal.Copy(data,0,(IntPtr)mem,data.Length);
	icc=Module1.Handle(mem);
	if (Module1.SVSUP_GetCMSProfileInfo(icc,(uint)data.Length)==null) {Module1.FreeVec(icc);f=17;}
	else {f=SetCMS(icc,data.Length);}
	CMSDone(source,f);
	return(f);
}

private void iCCPCMSDataToolStripMenuItem1_Click(object sender, System.EventArgs e) {
	if (CheckCMS()==0) {ShowError(16);return;}
	SaveFileDialog sfd=new SaveFileDialog();
	sfd.Filter="ICC Profiles (*.icc)|*.icc|ICM Profiles (*.icm)|*.icm";
	if (sfd.ShowDialog()==DialogResult.OK) {ExportICC(sfd.FileName);}
	sfd.Dispose();
}

/// <summary>The current image's profile saved to a file.</summary>
unsafe private uint ExportICC(string name)
{
	SVOSpecialInfo *si;
	byte[] data;
	if (CheckCMS()==0) {ShowError(16);return(16);}
	si=Module1.SV_GetMetaData();
	data=new byte[(*si).icc_len];
	Marshal.Copy((IntPtr)Module1.HandleToPtr((*si).icc_profile),data,0,data.Length);
	try {File.WriteAllBytes(name,data);} catch (Exception) {ShowError(5);return(5);}
	labelStatus.Text=TXT_DONE;
	return(0);
}

unsafe private void colorimetryGammaToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *source = Module1.SV_GetGfxBuffer();
	if (source==(SV_GfxBuffer*)0) {ShowError(9);return;}
	DialogColorimetric dcm=new DialogColorimetric();
	dcm.ShowDialogP(source,progdir);
	if (dcm._exit==0) {ApplyColorimetry(source,dcm);}
	dcm.Dispose();
}

/// <summary>
/// The dialog's values as a profile: with _icc attached to the image, else the image converted
/// from them to sRGB (from its own profile first, which is then stripped, when _applyiccp).
/// </summary>
unsafe private uint ApplyColorimetry(SV_GfxBuffer *source, DialogColorimetric dcm)
{
	int len;
	uint f=0;
	uint icc=dcm.CreateProfile(out len);
	if (icc==0) {f=12;}
	else if (dcm._icc!=0) {f=SetCMS(icc,len);}
	else
	{
		TakeUndo(source);
		if (dcm._applyiccp!=0 && CheckCMS()!=0) {f=ApplyAndRemoveCMS(source,1);}
		if (f==0) {f=Module1.SVSUP_ApplyCMSProfile(source,icc,(uint)len,0,0);}
		Module1.FreeVec(icc);
	}
	CMSDone(source,f);
	return(f);
}
}
}
