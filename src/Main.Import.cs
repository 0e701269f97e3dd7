/*
 * Brings images in from sources other than the normal file loader, and writes raw pixel data out.
 * The RAW dialog and device acquisition put a library buffer in place and call ShowLoaded to reset
 * the file state. The dcraw and jpegtran paths run the tool through RunTool into a file and then
 * load it with LoadFile. Lossless JPEG crop and transform write into a new file chosen by the user
 * and load that file instead.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
/// <summary>After an image has become the current one outside LoadFile: the window follows it.</summary>
unsafe private void ShowLoaded(string name)
{
	// Clears is_virtual and modified, so a caller that wants a virtual image must set is_virtual
	// after this call.
	SV_GfxBuffer *gfxb=Module1.SV_GetGfxBuffer();
	is_virtual=0;
	modified=0;
	lastfile=name;
	labelFileName.Text=Path.GetFileName(name);
	UpdateMetaStatus(gfxb);
	UpdateImageInfo(gfxb,null);
	UpdatePreview(0,null);
	labelStatus.Text=TXT_DONE;
}

unsafe private void rAWToolStripMenuItem_Click(object sender, System.EventArgs e) {
	DialogSVORAWImport ri=new DialogSVORAWImport();
	SV_GfxBuffer *gfxb;
	uint f;
	try
	{
		ri.ShowDialogP(progdir,loadRememberPath);
		if (ri._exit!=0 || ri._loadname==null) {return;}
		f=Module1.SV_DecodeRaw(ri._loadname,ri._format,ri._offset_start,ri._offset_end,ri._width,ri._height,ri._endian,ri._layout,ri._cm,out gfxb);
		// On a nonzero result, the library's text for that code goes to the status line and the
		// current image stays as it was.
		if (f!=0) {labelStatus.Text=TXT_ERROR_LOADING+": "+Module1._chartostring(Module1.SVL_GetErrorString(f));return;}
		checkBoxArea.Checked=false;
		Module1.SV_SetGfxBuffer(gfxb);
		ShowLoaded(ri._loadname);
	}
	finally {ri.Dispose();}
}

/// <summary>Runs an external program; returns its exit code, its error output in msg.</summary>
private int RunTool(string tool, string args, string stdoutfile, out string msg)
{
	ProcessStartInfo pi=new ProcessStartInfo(tool,args);
	pi.UseShellExecute=false;
	pi.RedirectStandardError=true;
	pi.RedirectStandardOutput=(stdoutfile!=null);
	try
	{
		using (Process p=Process.Start(pi))
		{
			// Standard error is read in the background while stdout is copied, so the child cannot
			// stall on a full error pipe before it exits.
			System.Threading.Tasks.Task<string> err=p.StandardError.ReadToEndAsync();
			if (stdoutfile!=null) {using (FileStream fs=File.Create(stdoutfile)) {p.StandardOutput.BaseStream.CopyTo(fs);}}
			p.WaitForExit();
			msg=err.Result.Trim();
			return(p.ExitCode);
		}
	}
	catch (System.ComponentModel.Win32Exception ex) {msg=tool+": "+ex.Message;return(-1);}
}

private void dCRAWextToolStripMenuItem_Click(object sender, System.EventArgs e) {
	this.openFileLoad.InitialDirectory=loadRememberPath;
	if (this.openFileLoad.ShowDialog()!=DialogResult.OK) {return;}
	LoadDcraw(this.openFileLoad.FileName);
}

/// <summary>Converts a camera RAW file with dcraw to a temporary TIFF and loads that.</summary>
private void LoadDcraw(string raw)
{
	// The TIFF goes to a per-user name in the temp folder, which each conversion reuses. With -c,
	// dcraw writes to stdout, and RunTool copies that into the file.
	string msg,tif=Path.Combine(Path.GetTempPath(),"sview5_dcraw_"+Environment.UserName+".tif");
	labelStatus.Text="dcraw...";
	// An empty TIFF counts as failure even when dcraw exits with 0.
	if (RunTool("dcraw","-c -T \""+raw+"\"",tif,out msg)!=0 || new FileInfo(tif).Length==0)
	{
		labelStatus.Text=TXT_ERROR+" "+((msg.Length>0)?msg:"dcraw failed.");
		return;
	}
	// On success the window shows the RAW file's name, not the temporary TIFF's.
	if (LoadFile(tif)==0) {lastfile=raw;labelFileName.Text=Path.GetFileName(raw);}
}

/// <summary>Runs jpegtran on the loaded JPEG file into a file chosen with saveFileSave, then loads it.</summary>
private void JpegTran(string args)
{
	string msg,src=lastfile;
	saveFileSave.Filter="JPEG|*.jpg;*.jpeg";
	saveFileSave.DefaultExt="jpg";
	saveFileSave.InitialDirectory=loadRememberPath;
	if (saveFileSave.ShowDialog()!=DialogResult.OK) {return;}
	// jpegtran writes to the chosen file, and that file is then loaded as the current image.
	if (RunTool("jpegtran",args+" -outfile \""+saveFileSave.FileName+"\" \""+src+"\"",null,out msg)!=0)
	{
		labelStatus.Text=TXT_ERROR+" "+((msg.Length>0)?msg:"jpegtran failed.");
		return;
	}
	LoadFile(saveFileSave.FileName);
}

/// <summary>Cuts the marked area out of the JPEG file without re-encoding.</summary>
unsafe private void buttonCrop_Click(object sender, System.EventArgs e) {
	if (area==(SV_GfxBuffer*)0) {ShowError(19);return;}
	// Example: a 200x100 area with areaL 10 and areaT 20 gives -crop 200x100+10+20.
	JpegTran("-crop "+(*area).width+"x"+(*area).height+"+"+areaL+"+"+areaT);
}

private void buttonTransform_Click(object sender, System.EventArgs e) {
	string[] names={"Rotate 90","Rotate 180","Rotate 270","Flip Horizontal","Flip Vertical","Transpose","Transverse"};
	string[] args={"-rotate 90","-rotate 180","-rotate 270","-flip horizontal","-flip vertical","-transpose","-transverse"};
	int sel=AskChoiceValue("Lossless Transform","The JPEG file is turned or flipped without re-encoding.",0,names);
	// names and args are matched by index; a negative choice runs nothing.
	if (sel>=0) {JpegTran(args[sel]);}
}

/// <summary>
/// Acquires an image through the library's device reader of that name, with the progress protocol
/// of openFromClipboard; the image has no file, like a clipboard image.
/// </summary>
unsafe private void AcquireImage(string device)
{
	uint f;
	// undoskip stays 1 for the whole read and is cleared again on both the error and success
	// paths.
	undoskip=1;
	ProgressStart();
	labelStatus.Text=device+"...";
	checkBoxArea.Checked=false;
	f=Module1.SV_ReadDevice(device);
	ProgressEnd();
	if (f!=0) {ShowError(f);}
	else
	{
		FreeUndo();
		ShowLoaded(TXT_NO_FILE_LOADED);
		// is_virtual is set after ShowLoaded, which clears it. The label and image info are redone
		// afterwards, so the device name replaces the placeholder text.
		is_virtual=1;
		labelFileName.Text=device;
		UpdateImageInfo(Module1.SV_GetGfxBuffer(),null);
	}
	undoskip=0;
}
private void scannerToolStripMenuItem_Click(object sender, System.EventArgs e) {AcquireImage("Scanner");}
private void cameraToolStripMenuItem_Click(object sender, System.EventArgs e) {AcquireImage("Camera");}

unsafe private void imageDataToolStripMenuItem1_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *gfxb=Module1.SV_GetGfxBuffer();
	string format;
	if (gfxb==(SV_GfxBuffer*)0) {ShowError(9);return;}
	saveFileSave.Filter="RAW-Files|*.raw";
	saveFileSave.DefaultExt="raw";
	saveFileSave.InitialDirectory=loadRememberPath;
	if (saveFileSave.ShowDialog()!=DialogResult.OK) {return;}
	// Returns a format text, or null on failure. The status then reports what the RAW import asks
	// for: the format, the start offset and the size.
	format=Module1.SV_ExportRaw(gfxb,saveFileSave.FileName);
	if (format==null) {ShowError(5);return;}
	labelStatus.Text="Raw data saved: "+format+", "+(*gfxb).width+" x "+(*gfxb).height+", start 0.";
}
}
}
