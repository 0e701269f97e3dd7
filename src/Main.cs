/*
 * Main window logic of an image viewer that drives an image library through Module1, passing
 * SV_GfxBuffer and SVOSpecialInfo pointers rather than managed images. File and clipboard loads
 * report progress by writing state codes into Module1.sv_update_progress and sv_value_progress; a
 * background poller reads them every 250 ms and marshals updates to the progress bar. After a file
 * load, a cached sorted listing of its folder yields the back, forward, first and last neighbours
 * for the navigation buttons. Image edits go through DoOperation, which takes an undo copy, can
 * confine the work to a marked area and convert depth automatically, then refreshes preview, image
 * info and metadata controls. Colour management applies or drops the embedded ICC profile and
 * frees it from the metadata record.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Data;
using System.Windows.Forms;	

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{



/// <summary>
/// Resets the metadata, ICC and colour-management controls to hidden or disabled, then turns on
/// only those that the current metadata record supports. Runs after loads and edits, and with null
/// when no image is present.
/// </summary>
unsafe private void UpdateMetaStatus(SV_GfxBuffer* gfxb)
{
	SVOSpecialInfo *si;
	buttonMeta.Visible=false;
	buttonICCInfo.Visible=false;
	buttonCM.Enabled=false;
	buttonCMApply.Enabled=false;
  buttonCMStrip.Enabled=false;
	// Nothing is shown without an image, or when metadata loading is switched off, even if a
	// record is still held.
	if (gfxb!=(SV_GfxBuffer*)0 && checkBoxMetaLoad.Checked==true)
	{
		si=Module1.SV_GetMetaData();
		if (si!=(SVOSpecialInfo*)0)
		{
			// Any blob or text of the record, an orientation, a profile or FreeArr makes the
			// metadata button visible.
			if ((*si).Exif!=null || (*si).Iptc!=null || (*si).Xmp!=null || (*si).EmbeddedXmp!=null || (*si).GeoTIFF!=null ||
			    (*si).CompDetails!=null || (*si).Anno!=null || (*si).Auth!=null || (*si).Copy!=null || (*si).Name!=null ||
			    (*si).More1!=null || (*si).More2!=null || (*si).More3!=null || (*si).More4!=null || (*si).Orient!=0 || (*si).icc_profile!=0 || (*si).FreeArr!=0)
			{
				buttonMeta.Visible=true; /* meta info found! */
			}
      // A nonzero icc_profile is the profile handle that ApplyAndRemoveCMS and RemoveCMS free and
      // zero. After either of them runs, the next call leaves these buttons off.
      if ((*si).icc_profile!=0) 
      {
        buttonCM.Enabled=true;
        buttonCMApply.Enabled=true;
        buttonCMStrip.Enabled=true;
        buttonICCInfo.Visible=true;
      }
		}
	}
	// Focus moves to the status button on every path, including the no-image one.
	buttonStatus.Focus();
}
/// <summary>
/// Sets fileFirst and fileLast to the full paths of the first and last entries in the sorted
/// listing of loadRememberPath. The listing enumerator is shared with GetFwdBackFile through
/// dirCache and dirCacheName. For a, b, c this gives .../a and .../c.
/// </summary>
private unsafe void GetFirstLastFile()
{
	IEnumerator myFileEnum;
	int i;
	string name;
	FileInfo myFI;
	DirectoryInfo myDirInfo = new DirectoryInfo(loadRememberPath);

	i=0;
	// The cache is rebuilt when there is none or the folder differs. The comparison is
	// case-sensitive, so the same folder spelled in another case also rebuilds it.
	if (dirCacheName==null || dirCache==null || String.Compare(loadRememberPath,dirCacheName)!=0)
	{
		// With a fresh listing fileCur is cleared, so the first/last clearing step below is
		// skipped for this call.
		fileCur=null;
		myFileEnum=SortedByName(myDirInfo.GetFiles("*")).GetEnumerator();
		dirCache=myFileEnum;
		dirCacheName=loadRememberPath;
	}
	else
	{
		myFileEnum=dirCache;
		myFileEnum.Reset();
	}
	// Cleared first so that a folder with one entry leaves fileLast null and only fileFirst set.
	fileLast=null;
	myFileEnum.MoveNext();
	do 
	{
	  myFI = (FileInfo)myFileEnum.Current;
	  i++;
	  // The first entry goes to fileFirst; each later one overwrites fileLast, so the last write
	  // wins.
	  if (i==1) {fileFirst=myFI.FullName;} else {fileLast=myFI.FullName;}
	} while (myFileEnum.MoveNext());
	// Names are compared by the part after the last directory separator. When the current file is
	// itself the first or the last entry, that name is cleared (fileLast is null in a one-file folder).
	if (fileCur!=null)
	{
		name=fileFirst.Substring(fileFirst.LastIndexOf(Path.DirectorySeparatorChar) + 1);
		if (String.Compare(fileCur,name)==0) {fileFirst=null;}
		name=fileLast??"";
		name=name.Substring(name.LastIndexOf(Path.DirectorySeparatorChar) + 1);
		if (String.Compare(fileCur,name)==0) {fileLast=null;}
	}
}
/// <summary>
/// Sets fileBack and fileFwd to the full paths around fileCurrent, a bare file name, in the cached
/// sorted listing, and records fileCur. LoadFile calls it before GetFirstLastFile, which relies on
/// the fileCur set here. If the name is not found, all three fields end up null.
/// </summary>
private unsafe void GetFwdBackFile(string fileCurrent)
{
	IEnumerator myFileEnum;
	FileInfo myFI;
	int i,fin,nm,isf;
	string name,next,prev;
	DirectoryInfo myDirInfo = new DirectoryInfo(loadRememberPath);
  string fb;

	fin=0;nm=0;isf=0;
	if (fileZip!=null)
	{
		// For an archive, the current name is the part of fileZip after the last separator, and
		// fileCur is set to it before the cache test.
		fileCurrent=fileZip.Substring(fileZip.LastIndexOf(Path.DirectorySeparatorChar) + 1);
		// isf marks the archive case; it disables the early return for an unchanged name below.
		isf=1;
		fileCur=fileCurrent;
	}
	fb=null;
	if (dirCacheName==null || dirCache==null || String.Compare(loadRememberPath,dirCacheName)!=0)
	{
		fileCur=null;
		myFileEnum=SortedByName(myDirInfo.GetFiles("*")).GetEnumerator();
		dirCache=myFileEnum;
		dirCacheName=loadRememberPath;
		// filePos restarts at 0 with a new listing. nm=1 means this walk starts at the top without
		// skipping.
		filePos=0;
		nm=1;
	}
	else
	{
		// The same file as last time, with a valid cache, keeps the earlier fileFwd and fileBack
		// untouched.
		if (isf==0 && String.Compare(fileCurrent,fileCur)==0) {return;}
		myFileEnum=dirCache;
		myFileEnum.Reset();
	}
	fileFwd=null;
	fileBack=null;
	myFileEnum.MoveNext();
	if (nm==0)
	{
		// With a reused listing the walk skips filePos-1 further entries. For filePos 0 or 1 this
		// loop body never runs.
		for (i=0;i<filePos-1;i++) {myFileEnum.MoveNext();}
	}
	// fb walks the accepted entries and prev trails one step behind. Example: a.png, b.ini, c.png
	// with fileCurrent c.png. Pass one has fb=a and next=c, since b.ini is skipped. Pass two has
	// prev=a, fb=c and next=null, and the name matches, so fileBack=.../a.png and fileFwd=null.
	for (;;)
	{
	  myFI = (FileInfo)myFileEnum.Current;
	  prev=fb;
	  fb=myFI.FullName;
	  next=null;
	  while (myFileEnum.MoveNext()==true)
	  {
	    myFI = (FileInfo)myFileEnum.Current;
		// Candidates for next are skipped when their attributes equal Directory or Hidden alone,
		// or when their extension is exactly .ini or .lnk.
		if ((myFI.Attributes==System.IO.FileAttributes.Directory) || (myFI.Attributes==System.IO.FileAttributes.Hidden)) {continue;}
		if (String.Compare(myFI.Extension,".ini")==0) {continue;}
		if (String.Compare(myFI.Extension,".lnk")==0) {continue;}
	    next=myFI.FullName;
	    break;
	  }
	  if (next==null)
	  {
		  fin=1;
		  // filePos is raised only when a walk over a freshly built listing reaches its end.
		  if (nm!=0) {filePos++;}
	  }
	  // The match is on the bare name, which is the form LoadFile passes in.
	  name=fb.Substring(fb.LastIndexOf(Path.DirectorySeparatorChar) + 1);
	  if (String.Compare(name,fileCurrent)==0) {break;}
	  // End of listing without a match: every neighbour and fileCur are cleared, so no navigation
	  // button can appear.
	  if (fin!=0)
	  {
		fileBack=null;
		fileFwd=null;
		fileCur=null;
		return;
	  }
	}
	fileBack=prev;
	fileFwd=next;
	fileCur=fileCurrent;
}


/// <summary>
/// Refreshes the image info, which sets the visibility of the navigation buttons from this box.
/// When the box is unchecked, the label shows the view caption and arrow symbols as text; the
/// constructor calls this once to set that initial text.
/// </summary>
private unsafe void checkBoxBackFwd_CheckedChanged(object sender, System.EventArgs e)
{
	SV_GfxBuffer *gfxb = Module1.SV_GetGfxBuffer();

	if (gfxb!=(SV_GfxBuffer*)0)
	{
    UpdateImageInfo(gfxb,null);
	}
	if (checkBoxBackFwd.Checked==false) 
	{
		labelBackFwd.Text="       "+buttonView.Text+"            "+"<       >"+"        "+"|<      >|";
	}
	else 
	{
		labelBackFwd.Text="";
	}
}

/// <summary>
/// Redraws the preview so the new Alpha setting takes effect at once.
/// </summary>
private void checkBoxAlpha_CheckedChanged(object sender, System.EventArgs e)
{
  UpdatePreview(0,null);
}


/// <summary>
/// Shows the About dialog with the program folder and version fields. A result of 1 in _check_ok
/// hides the unregistered button, and any other value shows it. The dialog is disposed even if
/// showing it throws.
/// </summary>
private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e) {
	{
		About ab=new About();
		try
		{
			ab.AboutMenu(this.progdir,this.sv_ver,this.sv_dd,this.sv_mm,this.sv_yy);
			ab.AboutShow(this.progdir,this.sv_ver,this.sv_dd,this.sv_mm,this.sv_yy,1);
			if (ab._check_ok==1) {this.buttonUnReg.Visible=false;} else {this.buttonUnReg.Visible=true;}
		}
		finally
		{
			if (ab != null) ab.Dispose();
		}
	}
}

/// <summary>
/// Worker body for LoadFile: it reads lt_name and lt_checked and writes lt_retval. LoadFile reads
/// the result only after the thread has joined.
/// </summary>
private unsafe void LoadThreadProc() {
  lt_retval=(int)Module1.SV_Load(lt_name,(uint)lt_checked);
}

/// <summary>
/// The remembered folder is FileName minus SafeFileName, so it keeps its trailing separator:
/// C:\pics\a.png minus a.png gives C:\pics\. LoadFile sets both fields again on success.
/// </summary>
private void toolStripLoad_Click(object sender, System.EventArgs e) {
	this.openFileLoad.InitialDirectory=loadRememberPath;
	this.openFileLoad.FileName=loadRememberFile;
	if(this.openFileLoad.ShowDialog() == DialogResult.OK)
	{
	    this.loadRememberPath=this.openFileLoad.FileName.Substring(0,this.openFileLoad.FileName.Length-this.openFileLoad.SafeFileName.Length);
	    this.loadRememberFile=this.openFileLoad.SafeFileName;
		LoadFile(this.openFileLoad.FileName);
	}
}

/// <summary>
/// Worker body for saving, in the same hand-off pattern: it reads st_name, st_checked and st_info
/// and writes st_retval.
/// </summary>
private unsafe void SaveThreadProc() {
  st_retval=(int)Module1.SV_Save(st_name,(uint)st_checked,st_info);
}

/// <summary>
/// Moves the shared progress state onto progressBar1. It re-invokes itself on the UI thread when
/// called from the poller. Invoke blocks the poller until the UI thread runs the call.
/// </summary>
private void ProgressBarInvoke()
{
   if (progressBar1.InvokeRequired) 
   {
      // when send by other thread...
      progressBar1.Invoke(new MethodInvoker(this.ProgressBarInvoke)); 
   }
   else 
   {
      // State 3 means a new run: the bar drops to 0 and the state becomes 1, so the reset happens
      // once per run.
      if (Thread.VolatileRead(ref Module1.sv_update_progress)==3) 
      {
        progressBar1.Value=0;
        Thread.VolatileWrite(ref Module1.sv_update_progress,1);
      }
      // The bar only moves forward. A value of 40 followed by 30 leaves it at 40.
      if (Thread.VolatileRead(ref Module1.sv_value_progress)>progressBar1.Value)
      {
        progressBar1.Value=Thread.VolatileRead(ref Module1.sv_value_progress);
      }
      // State 0, set by the poller after state 2, fills the bar.
      if (Thread.VolatileRead(ref Module1.sv_update_progress)==0)
      {
        progressBar1.Value=100;
      }
   }
}

/// <summary>
/// Progress poller, started once the window handle exists and stopped in Dispose. Every 250 ms, any
/// nonzero state triggers an update. State 2 is first turned into 0, so that last update fills the
/// bar to 100 and later polls stay idle.
/// </summary>
private void repeat() {
        while(true) {
	        if (Thread.VolatileRead(ref Module1.sv_update_progress)>0) 
	        {
			    if (Thread.VolatileRead(ref Module1.sv_update_progress)==2) {Thread.VolatileWrite(ref Module1.sv_update_progress,0);}
		        this.ProgressBarInvoke();
		    }
		    Thread.Sleep(250);
        }
}

/// <summary>
/// When the image is modified, the close is cancelled unless the user answers Yes. The base call
/// comes after setting Cancel, so Closing handlers see the decision.
/// </summary>
protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
{
	if ((modified==1) && (MessageBox.Show(TXT_REQUEST_REALLY_EXIT, TXT_SVIEW5_REQUEST, MessageBoxButtons.YesNo, 
		MessageBoxIcon.Warning) != DialogResult.Yes)) {e.Cancel = true;}
  base.OnClosing(e);		
}

/// <summary>
/// Asks only when the image is modified; otherwise the form is disposed at once.
/// </summary>
private void exitToolStripMenuItem_Click(object sender, System.EventArgs e) {
	if (modified==1)
	{
		if (MessageBox.Show("Do you really want to exit?", TXT_SVIEW5_REQUEST, MessageBoxButtons.YesNo, 
					MessageBoxIcon.Warning) == DialogResult.Yes) {Dispose();}
	}
	else {Dispose();}
}

/// <summary>
/// Prints the current image through the PrintPage handler, using the settings from the print setup
/// dialog.
/// </summary>
unsafe private void printToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *source = Module1.SV_GetGfxBuffer();
	if (source!=(SV_GfxBuffer*)0)
	{
		// Removing before adding keeps exactly one PrintPage handler attached, however often
		// printing is started.
		printDocumentFile.PrintPage -=new PrintPageEventHandler(this.PrintPage);
		printDocumentFile.PrintPage +=new PrintPageEventHandler(this.PrintPage);
		printDocumentFile.PrinterSettings=printDialogSetup.PrinterSettings;
		// StandardPrintController prints without the page-progress window.
		printDocumentFile.PrintController=new StandardPrintController();
		printDocumentFile.Print();
	}
	else {MessageBox.Show(TXT_NO_FILE_LOADED, TXT_SVIEW5_INFO);}
}

/// <summary>
/// Page setup through the extended print dialog. After OK, and only when an image is loaded, it
/// offers to print at once through the Print item's handler.
/// </summary>
unsafe private void printSetupToolStripMenuItem_Click(object sender, System.EventArgs e) {
	DialogResult ask;
	printDialogSetup.Document=printDocumentFile;
	printDialogSetup.UseEXDialog=true;
    ask=printDialogSetup.ShowDialog();
	if (ask==DialogResult.OK)
	{
	  SV_GfxBuffer *source = Module1.SV_GetGfxBuffer();
	  if (source!=(SV_GfxBuffer*)0)
	  {
		if (MessageBox.Show("Print right now?", TXT_SVIEW5_REQUEST, MessageBoxButtons.YesNo, 
		  MessageBoxIcon.Warning) == DialogResult.Yes) {printToolStripMenuItem_Click(sender,e);}     
	  }
	}
}

/// <summary>
/// Same handler and settings setup as printing, but the pages are rendered into the preview dialog
/// instead.
/// </summary>
unsafe private void printPreviewToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *source = Module1.SV_GetGfxBuffer();
	if (source!=(SV_GfxBuffer*)0)
	{
		printDocumentFile.PrintPage -=new PrintPageEventHandler(this.PrintPage);
		printDocumentFile.PrintPage +=new PrintPageEventHandler(this.PrintPage);
		printDocumentFile.PrinterSettings=printDialogSetup.PrinterSettings;
		printDocumentFile.PrintController=new StandardPrintController();
		printPreviewDialogFile.Document=printDocumentFile;
		printPreviewDialogFile.ShowDialog();
	}
	else {MessageBox.Show(TXT_NO_FILE_LOADED,TXT_SVIEW5_INFO);}
}

/// <summary>
/// Setting false then true fires CheckedChanged even when the box was already checked, so marking
/// always starts over.
/// </summary>
private void markToolStripMenuItem_Click(object sender, System.EventArgs e) {
		checkBoxArea.Checked=false;
		checkBoxArea.Checked=true;
}
/// <summary>
/// Copies the marked area, or the whole image when nothing is marked, to the clipboard. keep is
/// passed to View and also chooses the clipboard format.
/// </summary>
unsafe private void copyToClipboard(int keep) {

  View v;
	IDataObject d;
	SV_GfxBuffer* source;
	MemoryStream png;
	Image img=null;
	source=Module1.SV_GetGfxBuffer();
	if (source!=(SV_GfxBuffer*)0)
    {
		// The View gets the Auto CM setting as 1 or 0.
		if (area!=(SV_GfxBuffer*)0) {v=new View(area,keep,(checkBoxAutoCM.Checked)?1:0);}
		else {v=new View(source,keep,(checkBoxAutoCM.Checked)?1:0);}
		// The image is taken from the View before the View is disposed.
		if (v!=null) {img=v._img;v.Dispose();}
		if (img!=null)
		{
			// keep!=0 (the Alpha menu item) stores a PNG stream under "PNG", which carries the
			// alpha channel. Otherwise an opaque 24-bit copy goes there as a bitmap and a PNG
			// stream. The false argument means the data is not left on the clipboard after the
			// program exits.
			if (keep!=0)
			{
				png=new MemoryStream();
				img.Save(png,ImageFormat.Png);
				d = new DataObject();
				d.SetData("PNG",true,png);
				Clipboard.SetDataObject(d,false);
			}
			else
			{
				// Drawing into a 24-bit bitmap drops any alpha, which gives the opaque copy.
				Bitmap rgb=new Bitmap(img.Width,img.Height,PixelFormat.Format24bppRgb);
				using (Graphics g=Graphics.FromImage(rgb)) {g.DrawImage(img,0,0,img.Width,img.Height);}
				ClipboardImage(rgb);
			}
		}
		if (area!=(SV_GfxBuffer*)0) {labelStatus.Text=TXT_CLIP_COPY_AREA;}
		else {labelStatus.Text=TXT_CLIP_COPY_IMAGE;}
    }
    else {labelStatus.Text=TXT_ERROR+" "+TXT_NO_FILE_LOADED;}
}

private void copyToClipboardAlphaToolStripMenuItem_Click(object sender, System.EventArgs e) {
	copyToClipboard(1);
}

private void copyToClipboardToolStripMenuItem_Click(object sender, System.EventArgs e) {
	copyToClipboard(0);
}

private void pasteToolStripAlphaBlendMenuItem_Click(object sender, System.EventArgs e) {
	pasteFromClipboard(sender,e,1,1);
}

private void pasteToolStripAlphaMenuItem_Click(object sender, System.EventArgs e) {
  pasteFromClipboard(sender,e,1,0);
}

private void pasteToolStripMenuItem_Click(object sender, System.EventArgs e) {
	pasteFromClipboard(sender,e,0,0);
}

/// <summary>
/// Loads the clipboard image by saving it to svtempfile and running the normal file loader on that
/// file. Success marks the image as virtual and resets undo; no usable data clears the image and
/// the UI. keep=0 strips an 8-bit alpha channel after loading.
/// </summary>
unsafe private void openFromClipboard(int keep) {
  IDataObject idat;
  idat = Clipboard.GetDataObject();
  SV_GfxBuffer *info;
  int svret;
  sbyte* px;
  Bitmap bmp=null;
  MemoryStream png=null;
  // undoskip=1 keeps the alpha-off DoOperation below from taking an undo copy of the fresh image.
  undoskip=1;
  Cursor.Current = Cursors.WaitCursor;
  UseWaitCursor=true;
  if ((idat!=null) && ((idat.GetDataPresent(DataFormats.Bitmap)==true) || (idat.GetDataPresent("PNG")==true)))
  {
    // The Bitmap format is tried first; the "PNG" stream is used only when no Bitmap is offered.
    bmp=(Bitmap)idat.GetData(DataFormats.Bitmap);
    if (bmp==null)
    {
      png=(MemoryStream)idat.GetData("PNG");
      if (png!=null) {bmp=(Bitmap) Bitmap.FromStream(png,true);}
    }
    checkBoxArea.Checked=false;
    if (bmp!=null) {bmp.Save(svtempfile);}
    // A Bitmap read from the "PNG" stream is this load's own; one from the clipboard stays there.
    if (png!=null) {bmp.Dispose();}
    // The same start steps as ProgressStart.
    Thread.VolatileWrite(ref Module1.sv_update_progress,3);
    Thread.VolatileWrite(ref Module1.sv_value_progress,0);
    progressBar1.Value=0;
    this.buttonStatus.BackColor=System.Drawing.Color.Yellow;
    buttonStatus.Refresh();
    labelStatus.Text=TXT_LOADING_FROM_CLIP;
    px=Module1._stringtochar(svtempfile);
    if (px!=null)
    {
      // The load flag is 0, so no metadata record is loaded for clipboard images.
      svret=(int)Module1.SV_Load(px,0);
      Module1._freechar(px);
      if ((svret==0) && (keep==0))
      {
        info=Module1.SV_GetGfxBuffer();
        // Only buffers with Version above 2 carry img_channels. Bit 2 is the 8-bit alpha flag
        // shown by UpdateImageInfo.
        if (info!=(SV_GfxBuffer *)0 && (*info).Version>2 && (((*info).img_channels & 2)!=0))
        {
          DoOperation(info,20); // alpha off
        }
      }
    }
    else {svret=3;}

    // The same end steps as ProgressEnd.
    Thread.VolatileWrite(ref Module1.sv_value_progress,100);
    Thread.VolatileWrite(ref Module1.sv_update_progress,2);
    this.buttonStatus.BackColor=System.Drawing.Color.Green;
    buttonStatus.Refresh();
    if (svret!=0) 
    {
	    labelStatus.Text=TXT_ERROR_LOADING+": "+Module1._chartostring(Module1.SVL_GetErrorString((uint)svret));
    }
    else 
    {
	    is_virtual=1; //VIRTUAL!!; 
	    // Undo belongs to the previous image and is dropped.
	    FreeUndo();
	    labelStatus.Text=TXT_DONE;
		UpdatePreview(0,null);
	    // lastfile holds no path, because the image lives only in svtempfile.
	    lastfile=TXT_NO_FILE_LOADED;
	    labelFileName.Text=lastfile;
	    UpdateMetaStatus(Module1.SV_GetGfxBuffer());
	    UpdateImageInfo(Module1.SV_GetGfxBuffer(),null);
    }
  }
  else
  {
    // No image data on the clipboard: the library handle is reset and every view is cleared.
    Module1.SV_ResetHandle(1,1,1);
    labelStatus.Text=TXT_ERROR_LOADING+".";
    UpdatePreview(1,null);
    labelFileName.Text=TXT_NO_FILE_LOADED;
    UpdateMetaStatus(null);
    UpdateImageInfo(null,null);
  }
  Cursor.Current = Cursors.Default;
  UseWaitCursor=false;
  undoskip=0;
}
/// <summary>
/// Opens with keep=1, so alpha is kept.
/// </summary>
private void openFromClipboardToolStripMenuItem_Click(object sender, System.EventArgs e) {
  openFromClipboard(1);
}

/// <summary>
/// Slide-show thread body: it shows _diaview over _diaval from _dianext, with the timer flag and
/// interval read from the form controls.
/// </summary>
unsafe private void ShowDiaThread() {
  _diaview.ShowDialogDia(_diaval,_dianext,(checkBoxDiaTimer.Checked==true)?1:0,(int)numericDiaTimer.Value);
}
/// <summary>
/// Remembers the chosen folder and passes all of its files, unfiltered, to DiaShow.
/// </summary>
private void toolStripDiaShow_Click(object sender, System.EventArgs e) {
	folderBrowserDia.SelectedPath=diaRememberPath;
	if (folderBrowserDia.ShowDialog()==DialogResult.OK)
	{
		DirectoryInfo myDirInfo = new DirectoryInfo(folderBrowserDia.SelectedPath);
		diaRememberPath=folderBrowserDia.SelectedPath;
		FileInfo[] files=myDirInfo.GetFiles("*");
		this.DiaShow(files);
	}
}

/// <summary>
/// Each of these help items hands a fixed address to OpenDocumentOrAddress.
/// </summary>
private void visitAuthorWebsiteToolStripMenuItem_Click(object sender, System.EventArgs e) {
  OpenDocumentOrAddress("http://www.viewer-author.example/");
}

private void onlineSupportToolStripMenuItem_Click(object sender, System.EventArgs e) {
  OpenDocumentOrAddress("http://tech.groups.yahoo.com/group/sview5/");
}

private void checkForAddOnsToolStripMenuItem_Click(object sender, System.EventArgs e) {
  OpenDocumentOrAddress("http://www.viewer-author.example/sview5_win_add_e.html");
}

/// <summary>
/// Runs the version check only while checkVersion is 0. Join blocks the UI thread until the check
/// ends, so the wait cursor and the status text frame the whole check.
/// </summary>
private void onlineUpdateToolStripMenuItem_Click(object sender, System.EventArgs e) {
  if (checkVersion==0)
  {
    this.labelStatus.Text="...";
    Cursor.Current = Cursors.WaitCursor;
    UseWaitCursor=true;
    trdu = new System.Threading.Thread(new System.Threading.ThreadStart(this.CheckVersionThreadProc));
	trdu.IsBackground=false;
    trdu.Start();
    trdu.Join();
    Cursor.Current = Cursors.Default;
    UseWaitCursor=false;
    this.labelStatus.Text=TXT_DONE  ;
  }
}

private void contentsToolStripMenuItem_Click(object sender, System.EventArgs e) {
 OpenDocumentOrAddress("http://www.viewer-author.example/sview5_manual/index.html");
}

/// <summary>
/// Returns 1 when the current metadata record carries an ICC profile, else 0.
/// </summary>
unsafe private int CheckCMS() {
	SVOSpecialInfo *si; 
	si=Module1.SV_GetMetaData();
	if (si!=(SVOSpecialInfo*)0 && (*si).icc_profile!=0) {return(1);}
	return(0);
}

/// <summary>
/// Converts the pixels of source with the embedded ICC profile, then frees the profile and FreeArr
/// so the image no longer claims one. With force 0, as LoadFile calls it, this happens only when
/// Auto CM is checked. Returns 0 or the unlink or apply error code.
/// </summary>
unsafe private uint ApplyAndRemoveCMS(SV_GfxBuffer *source, uint force)
{
	SVOSpecialInfo *si;
	uint retval=0;
	// The record must be unlinked before it can be changed. Unlink results 0 and 29 are accepted;
	// any other code shows a message and is returned.
	if (Module1.SV_IsUnlinkedMetaData()==0)
	{
		retval=Module1.SV_UnLinkMetaData();
		switch (retval)
		{
			case 0: case 29: break;
			default: MessageBox.Show(TXT_ERROR_ICCP_RESOLVE,TXT_SVIEW5_ERROR);goto ende;
		}
		// Still linked after the call, for example after result 29: the method returns that code
		// without touching the profile.
		if (Module1.SV_IsUnlinkedMetaData()==0) {goto ende;}
	}
	si=Module1.SV_GetMetaData();
	if (si!=(SVOSpecialInfo*)0)
	{
		if (force!=0 || checkBoxAutoCM.Checked==true)
		{
			uint iccp_proA,iccp_proB;
			iccp_proA=(*si).icc_profile;
			if (iccp_proA!=0)
			{
				// Returns the apply result even though the profile is freed afterwards on every
				// outcome.
				retval=Module1.SVSUP_ApplyCMSProfile(source,iccp_proA,(uint)(*si).icc_len,0,0);
				(*si).spare_x1=0;(*si).spare_x2=0;
				// icc_profile is read again after the apply call, and it is freed only if still
				// nonzero.
				iccp_proB=(*si).icc_profile;
				if (iccp_proB!=0)
				{
					Module1.FreeVec(iccp_proB);
					(*si).icc_profile=0;
					(*si).icc_len=0;
				}
				iccp_proB=(*si).FreeArr;
				if (iccp_proB!=0)
				{
					Module1.FreeVec(iccp_proB);
					(*si).FreeArr=0;
				}
			}
		}
	}
	ende:;
	return(retval);
}

/// <summary>
/// Drops the ICC profile and FreeArr without converting the pixels, after the same unlink step as
/// ApplyAndRemoveCMS. FreeArr is freed only when a profile was present.
/// </summary>
unsafe private uint RemoveCMS()
{
	SVOSpecialInfo *si;
	uint retval=0;
	if (Module1.SV_IsUnlinkedMetaData()==0)
	{
		retval=Module1.SV_UnLinkMetaData();
		switch (retval)
		{
			case 0: case 29: break;
			default: MessageBox.Show(TXT_ERROR_ICCP_RESOLVE,TXT_SVIEW5_ERROR);goto ende;
		}
		if (Module1.SV_IsUnlinkedMetaData()==0) {goto ende;}
	}
	si=Module1.SV_GetMetaData();
	if (si!=(SVOSpecialInfo*)0)
	{
		uint iccp_proB;
		uint iccp_pro;
		iccp_pro=(*si).icc_profile;
		if (iccp_pro!=0)
		{
			(*si).spare_x1=0;(*si).spare_x2=0;
			Module1.FreeVec(iccp_pro);
			(*si).icc_profile=0;
			(*si).icc_len=0;
			iccp_proB=(*si).FreeArr;
			if (iccp_proB!=0)
			{
				Module1.FreeVec(iccp_proB);
				(*si).FreeArr=0;
			}
		}
	}
	ende:;
	return(retval);
}


/// <summary>
/// Short forms of DoOperation that pass null for the missing dest and/or config.
/// </summary>
unsafe private uint DoOperation(SV_GfxBuffer *source,int op, SVConfig *config) {return(DoOperation(source,(SV_GfxBuffer **)(0),op,config));}
unsafe private uint DoOperation(SV_GfxBuffer *source,SV_GfxBuffer **dest,int op) {return(DoOperation(source,dest,op,(SVConfig *)(0)));}
unsafe private uint DoOperation(SV_GfxBuffer *source,int op) {return(DoOperation(source,(SV_GfxBuffer **)(0),op,(SVConfig *)(0)));}

/// <summary>
/// Clearing the Area box first makes DoOperation convert the whole image instead of a marked part.
/// </summary>
private void convertTo24BitToolStripMenuItem_Click(object sender, System.EventArgs e) {
	checkBoxArea.Checked=false;
	convertTo24BitToolStripMenuItem_Click2(sender,e);
}
/// <summary>
/// Operation 0 with the 24-bit config. Code 9 for a missing image matches what DoOperation returns
/// for a null source.
/// </summary>
unsafe private void convertTo24BitToolStripMenuItem_Click2(object sender, System.EventArgs e) {
	SV_GfxBuffer *source = Module1.SV_GetGfxBuffer();
	SVConfig *config=null;
	if (source!=(SV_GfxBuffer*)0)
	{
		config=GetConfigAnyToX(24);
		DoOperation(source,0,config);
		// The config from GetConfigAnyToX is released with SV_FreeConfig after the operation.
		if (config!=null) {Module1.SV_FreeConfig(config);}
	}
	else {labelStatus.Text=TXT_ERROR+" "+Module1._chartostring(Module1.SVL_GetErrorString(9));}
}

private void convertTo48BitToolStripMenuItem_Click(object sender, System.EventArgs e) {
	checkBoxArea.Checked=false;
	convertTo48BitToolStripMenuItem_Click2(sender,e);
}
/// <summary>
/// Operation 1 with the 48-bit config, freed after the call.
/// </summary>
unsafe private void convertTo48BitToolStripMenuItem_Click2(object sender, System.EventArgs e) {
	SV_GfxBuffer *source = Module1.SV_GetGfxBuffer();
	SVConfig *config=null;
	if (source!=(SV_GfxBuffer*)0)
	{
		config=GetConfigAnyToX(48);
		DoOperation(source,1,config);
		if (config!=null) {Module1.SV_FreeConfig(config);} 
	}
	else {labelStatus.Text=TXT_ERROR+" "+Module1._chartostring(Module1.SVL_GetErrorString(9));}
}

private void convertTo96BitToolStripMenuItem_Click(object sender, System.EventArgs e) {
	checkBoxArea.Checked=false;
	convertTo96BitToolStripMenuItem_Click2(sender,e);
}
/// <summary>
/// Operation 63 with the 96-bit config, freed after the call.
/// </summary>
unsafe private void convertTo96BitToolStripMenuItem_Click2(object sender, System.EventArgs e) {
	SV_GfxBuffer *source = Module1.SV_GetGfxBuffer();
	SVConfig *config=null;
	if (source!=(SV_GfxBuffer*)0)
	{
		config=GetConfigAnyToX(96);
		DoOperation(source,63,config);
		if (config!=null) {Module1.SV_FreeConfig(config);}
	}
	else {labelStatus.Text=TXT_ERROR+" "+Module1._chartostring(Module1.SVL_GetErrorString(9));}
}

/// <summary>
/// These eight items pass bits 1 to 8 with mode 0.
/// </summary>
private void bitToolStripMenuItem_Click(object sender, System.EventArgs e) {Dither24Bit(1,0);}
private void bitToolStripMenuItem1_Click(object sender, System.EventArgs e) {Dither24Bit(2,0);}
private void bitToolStripMenuItem2_Click(object sender, System.EventArgs e) {Dither24Bit(3,0);}
private void bitToolStripMenuItem3_Click(object sender, System.EventArgs e) {Dither24Bit(4,0);}
private void bitToolStripMenuItem4_Click(object sender, System.EventArgs e) {Dither24Bit(5,0);}
private void bitToolStripMenuItem5_Click(object sender, System.EventArgs e) {Dither24Bit(6,0);}
private void bitToolStripMenuItem6_Click(object sender, System.EventArgs e) {Dither24Bit(7,0);}
private void bitToolStripMenuItem15_Click(object sender, System.EventArgs e) {Dither24Bit(8,0);}
/// <summary>
/// These eight items pass bits 1 to 8 with mode 1.
/// </summary>
private void bitToolStripMenuItem7_Click(object sender, System.EventArgs e) {Dither24Bit(1,1);}
private void bitToolStripMenuItem8_Click(object sender, System.EventArgs e) {Dither24Bit(2,1);}
private void bitToolStripMenuItem9_Click(object sender, System.EventArgs e) {Dither24Bit(3,1);}
private void bitToolStripMenuItem10_Click(object sender, System.EventArgs e) {Dither24Bit(4,1);}
private void bitToolStripMenuItem11_Click(object sender, System.EventArgs e) {Dither24Bit(5,1);}
private void bitToolStripMenuItem12_Click(object sender, System.EventArgs e) {Dither24Bit(6,1);}
private void bitToolStripMenuItem13_Click(object sender, System.EventArgs e) {Dither24Bit(7,1);}
private void bitToolStripMenuItem14_Click(object sender, System.EventArgs e) {Dither24Bit(8,1);}


/// <summary>
/// Operation 10 without a config; an error, including a missing image, goes to the status line.
/// </summary>
unsafe private void optimizePalette8BitToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *source = Module1.SV_GetGfxBuffer();
	uint f;
	if (source!=(SV_GfxBuffer*)0)
	{
		f=DoOperation(source,10,null);
	}
	else {f=9;}
	if (f!=0)
	{
		labelStatus.Text=TXT_ERROR+" "+Module1._chartostring(Module1.SVL_GetErrorString(f));
	}
}


/// <summary>
/// Captures the primary screen only, at its full bounds, then loads the capture as a virtual image.
/// Alt+Esc reaches this through ProcessCmdKey.
/// </summary>
private void toolStripButtonScreenshot_Click(object sender, System.EventArgs e) {
	// one way to take screenshot
	Bitmap memoryImage;
  	System.Drawing.Rectangle s;
	System.Drawing.Size xsize;
	s=Screen.PrimaryScreen.Bounds;
	memoryImage=new Bitmap(Screen.PrimaryScreen.Bounds.Width,s.Height);
	Graphics memoryGraphics=Graphics.FromImage(memoryImage);
	xsize=Screen.PrimaryScreen.Bounds.Size;
	memoryGraphics.CopyFromScreen(Screen.PrimaryScreen.Bounds.X,Screen.PrimaryScreen.Bounds.Y,0,0,xsize,CopyPixelOperation.SourceCopy);
	// The Graphics is released before the bitmap is handed on, so all drawing on it is finished.
	memoryGraphics.Dispose();
	// This replaces the clipboard contents; the clipboard keeps memoryImage, so it is not
	// disposed here. The load then takes the clipboard path with alpha kept.
	ClipboardImage(memoryImage);
	openFromClipboardToolStripMenuItem_Click(sender,e);
}


/// <summary>
/// The width field's current state decides for all three fixed-size controls, which are switched
/// together.
/// </summary>
private void checkBoxFullScreen_Click(object sender, System.EventArgs e) {
	if (numericFixWidth.Enabled==true)
	{
		numericFixWidth.Enabled=false;
		numericFixHeight.Enabled=false;
		checkBoxFixedSize.Enabled=false;
	}
	else
	{
		numericFixWidth.Enabled=true;
		numericFixHeight.Enabled=true;
		checkBoxFixedSize.Enabled=true;
	}
}

/// <summary>
/// Same pattern as RunOperation, with operation 3.
/// </summary>
unsafe private void blurToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *source = Module1.SV_GetGfxBuffer();
	uint f;
	if (source!=(SV_GfxBuffer*)0)
	{
		f=DoOperation(source,3);
	}
	else {f=9;}
	if (f!=0)
	{
		labelStatus.Text=TXT_ERROR+" "+Module1._chartostring(Module1.SVL_GetErrorString(f));
	}
}
/// <summary>
/// Same pattern as RunOperation, with operation 42.
/// </summary>
unsafe private void oilpaintToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *source = Module1.SV_GetGfxBuffer();
	uint f;
	if (source!=(SV_GfxBuffer*)0)
	{
		f=DoOperation(source,42);
	}
	else {f=9;}
	if (f!=0)
	{
		labelStatus.Text=TXT_ERROR+" "+Module1._chartostring(Module1.SVL_GetErrorString(f));
	}
}

/// <summary>
/// Same pattern as RunOperation, with operation 43.
/// </summary>
unsafe private void digipaintToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *source = Module1.SV_GetGfxBuffer();
	uint f;
	if (source!=(SV_GfxBuffer*)0)
	{
		f=DoOperation(source,43);
	}
	else {f=9;}
	if (f!=0)
	{
		labelStatus.Text=TXT_ERROR+" "+Module1._chartostring(Module1.SVL_GetErrorString(f));
	}
}

/// <summary>
/// Same pattern as RunOperation, with operation 2.
/// </summary>
unsafe private void autoBorderToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *source = Module1.SV_GetGfxBuffer();
	uint f;
	if (source!=(SV_GfxBuffer*)0)
	{
		f=DoOperation(source,2);
	}
	else {f=9;}
	if (f!=0)
	{
		labelStatus.Text=TXT_ERROR+" "+Module1._chartostring(Module1.SVL_GetErrorString(f));
	}
}



// ---- fields ----
public string progdir;
/// <summary>
/// Per-user settings folder under application data; the constructor creates it.
/// </summary>
public string envdir;
/// <summary>
/// Shared settings folder. When it cannot be created, it falls back to a "global" folder inside
/// envdir.
/// </summary>
public string envarcdir;
/// <summary>
/// Per-user temp PNG that every clipboard load goes through.
/// </summary>
public string svtempfile;
/// <summary>
/// Version and date parts handed to the About dialog.
/// </summary>
public string sv_ver="5.0";
public string sv_dd="13";
public string sv_mm="12";
public string sv_yy="2013";
/// <summary>
/// Folder for the open dialog and the navigation listing, always stored with a trailing separator.
/// </summary>
private string loadRememberPath;
private string loadRememberFile;
private string diaRememberPath;
private string lastfile;
/// <summary>
/// fileCur is a bare name, fileZip a full archive path, and the others full file paths or null when
/// that neighbour does not exist.
/// </summary>
private string fileCur,fileFirst,fileLast,fileFwd,fileBack,fileZip;
/// <summary>
/// Extra skip count for a reused listing, see GetFwdBackFile.
/// </summary>
private int filePos;
/// <summary>
/// Sorted listing enumerator, reused with Reset while dirCacheName equals loadRememberPath.
/// </summary>
private IEnumerator dirCache;
private string dirCacheName;
/// <summary>
/// Null when nothing is marked; DoOperation swaps processed pixels into it.
/// </summary>
unsafe private SV_GfxBuffer* area=null;
// The marked area's top left corner in the image; area is a copy of the marked part.
private int areaL=0,areaT=0;
/// <summary>
/// Single-level undo copy, owned here and freed before it is replaced.
/// </summary>
unsafe private SV_GfxBuffer* undobuf=null;
/// <summary>
/// 1 after a successful in-place operation, 0 after a file load; it decides whether exit asks
/// first.
/// </summary>
private int modified=0;
/// <summary>
/// While 1, TakeUndo does nothing. Loads set it around their own work.
/// </summary>
private int undoskip=0;
/// <summary>
/// 1 for a clipboard image, which hides navigation and disables crop and transform.
/// </summary>
private int is_virtual=0;
private int checkVersion=0;
/// <summary>
/// trdu runs the version check; trdp is the progress poller.
/// </summary>
private Thread trdu;
private Thread trdp;
/// <summary>
/// Load hand-off to LoadThreadProc: the name buffer is allocated and freed by LoadFile around the
/// thread.
/// </summary>
unsafe private sbyte* lt_name;
private int lt_checked;
private int lt_retval;
/// <summary>
/// Save hand-off read by SaveThreadProc.
/// </summary>
unsafe private sbyte* st_name;
private int st_checked;
unsafe private sbyte* st_info;
private int st_retval;
/// <summary>
/// Slide-show state read by ShowDiaThread.
/// </summary>
private View _diaview;
private FileInfo[] _diaval;
private int _dianext;

// ---- messages ----
private string TXT_DONE="Done.";
private string TXT_ERROR="Error:";
private string TXT_ERROR_LOADING="Error loading";
private string TXT_ERROR_ICCP_RESOLVE="The metadata could not be unlinked; the ICC profile stays unchanged.";
private string TXT_LOADING_FROM_CLIP="Loading from clipboard...";
private string TXT_NO_FILE_LOADED="No file loaded.";
private string TXT_REQUEST_REALLY_EXIT="The image is modified. Do you really want to exit?";
private string TXT_SVIEW5_REQUEST="SView5 Request";
private string TXT_SVIEW5_INFO="SView5 Info";
private string TXT_SVIEW5_ERROR="SView5 Error";
private string TXT_CLIP_COPY_AREA="Area copied to clipboard.";
private string TXT_CLIP_COPY_IMAGE="Image copied to clipboard.";
private string TXT_NO_ORIENTATION="The image has no orientation information.";

/// <summary>
/// Builds the controls, then the folders and defaults, then reads the saved settings, which
/// override those defaults. The poller starts only with the window handle.
/// </summary>
public Main()
{
	InitializeComponent();
	FillFormats();
	// Sets the navigation label text before any image exists.
	checkBoxBackFwd_CheckedChanged(this,EventArgs.Empty);
	progdir=AppDomain.CurrentDomain.BaseDirectory;
	envdir=Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),"SView5");
	envarcdir=Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),"SView5");
	// CreateDirectory also creates missing parents, so the fallback works before envdir itself
	// exists.
	try {Directory.CreateDirectory(envarcdir);} catch (Exception) {envarcdir=Path.Combine(envdir,"global");Directory.CreateDirectory(envarcdir);}
	Directory.CreateDirectory(envdir);
	svtempfile=Path.Combine(Path.GetTempPath(),"sview5_"+Environment.UserName+".png");
	loadRememberPath=Environment.GetFolderPath(Environment.SpecialFolder.Personal)+Path.DirectorySeparatorChar;
	loadRememberFile="";
	diaRememberPath=loadRememberPath;
	lastfile=TXT_NO_FILE_LOADED;
	labelStatus.Text=TXT_DONE;
	ReadProgramSettings();
	CheckRegistration();
	// The poller calls Invoke, so it starts once the window handle exists.
	HandleCreated+=delegate(object s,EventArgs ev)
	{
		trdp=new Thread(new ThreadStart(this.repeat));
		trdp.IsBackground=true;
		trdp.Start();
	};
}

protected override void Dispose(bool disposing)
{
	if (disposing && components!=null) {components.Dispose();}
	// The poller never returns; it ends with the window, whose handle it invokes.
	if (disposing && trdp!=null) {trdp.Abort();}
	base.Dispose(disposing);
}

/// <summary>
/// Alt+Esc takes a screenshot and opens it.
/// </summary>
private void Main_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
{
	if (e.Alt && e.KeyCode==Keys.Escape) {toolStripButtonScreenshot_Click(sender,e);}
}

protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
{
	// The designer sets no KeyPreview, so Alt+Esc is caught here for every focused control.
	if (keyData==(Keys.Alt|Keys.Escape)) {Main_KeyDown(this,new KeyEventArgs(keyData));return(true);}
	return(base.ProcessCmdKey(ref msg,keyData));
}

/// <summary>The progress protocol of openFromClipboard: state 3 and value 0, the status button yellow.</summary>
private void ProgressStart()
{
	Thread.VolatileWrite(ref Module1.sv_update_progress,3);
	Thread.VolatileWrite(ref Module1.sv_value_progress,0);
	// Set directly as well, because the poller only raises the bar's value unless it sees state 3.
	progressBar1.Value=0;
	this.buttonStatus.BackColor=System.Drawing.Color.Yellow;
	buttonStatus.Refresh();
}

/// <summary>Value 100 and state 2 for the poller's last fill, the status button green.</summary>
private void ProgressEnd()
{
	Thread.VolatileWrite(ref Module1.sv_value_progress,100);
	Thread.VolatileWrite(ref Module1.sv_update_progress,2);
	this.buttonStatus.BackColor=System.Drawing.Color.Green;
	buttonStatus.Refresh();
}

/// <summary>
/// Loads a file on a thread with the progress protocol of openFromClipboard, then updates the
/// window. Returns 0 or the library's error code.
/// </summary>
unsafe public int LoadFile(string name)
{
	Thread trdl;
	undoskip=1;
	Cursor.Current=Cursors.WaitCursor;
	UseWaitCursor=true;
	checkBoxArea.Checked=false;
	ProgressStart();
	labelStatus.Text="Loading "+name+"...";
	// The name buffer must outlive the worker thread, so it is freed only after the join.
	lt_name=Module1._stringtochar(name);
	lt_checked=(checkBoxMetaLoad.Checked)?1:0;
	trdl=new Thread(new ThreadStart(this.LoadThreadProc));
	trdl.Start();
	// Join in 50 ms steps with DoEvents keeps the window painting and lets the poller's Invoke
	// calls run while the load is in progress.
	while (!trdl.Join(50)) {Application.DoEvents();}
	Module1._freechar(lt_name);
	lt_name=null;
	ProgressEnd();
	if (lt_retval!=0)
	{
		labelStatus.Text=TXT_ERROR_LOADING+": "+Module1._chartostring(Module1.SVL_GetErrorString((uint)lt_retval));
	}
	else
	{
		SV_GfxBuffer *gfxb=Module1.SV_GetGfxBuffer();
		is_virtual=0;
		FreeUndo();
		modified=0;
		lastfile=name;
		labelFileName.Text=Path.GetFileName(name);
		// Derived from the full path, so the listing below is the loaded file's own folder.
		loadRememberPath=Path.GetDirectoryName(Path.GetFullPath(name))+Path.DirectorySeparatorChar;
		loadRememberFile=Path.GetFileName(name);
		// GetFwdBackFile runs first because it sets fileCur, which GetFirstLastFile uses to clear
		// fileFirst or fileLast when the current file sits at that end.
		GetFwdBackFile(Path.GetFileName(name));
		GetFirstLastFile();
		labelStatus.Text=TXT_DONE;
		// The profile is handled before UpdateMetaStatus, so the CM buttons reflect whether it was
		// freed.
		uint cmsret=ApplyAndRemoveCMS(gfxb,0); if (cmsret!=0) {ShowError(cmsret);}
		UpdateMetaStatus(gfxb);
		UpdateImageInfo(gfxb,null);
		UpdatePreview(0,null);
		if (checkBoxAutoView.Checked) {toolStripView_Click(this,EventArgs.Empty);}
	}
	Cursor.Current=Cursors.Default;
	UseWaitCursor=false;
	undoskip=0;
	return(lt_retval);
}

/// <summary>
/// Mode 0 shows img (null: the current image) in the preview, with alpha when the Alpha box is
/// checked; mode 1 clears the preview.
/// </summary>
unsafe private void UpdatePreview(int mode, Image img)
{
	Image old=pictureBoxPreview.Image;
	SV_GfxBuffer *gfxb=Module1.SV_GetGfxBuffer();
	// Also clears when no image exists and none was supplied.
	if (mode==1 || (gfxb==null && img==null)) {pictureBoxPreview.Image=null;}
	else if (img!=null) {pictureBoxPreview.Image=img;}
	else {pictureBoxPreview.Image=(checkBoxAutoCM.Checked)?Module1.SV_GfxBufferToBitmapCMS(gfxb,(checkBoxAlpha.Checked)?1:0):Module1.SV_GfxBufferToBitmap(gfxb,(checkBoxAlpha.Checked)?1:0);}
	if (old!=null && old!=img) {old.Dispose();}
}

/// <summary>
/// Size, depth and flags of gfxb into the info labels, as DialogSVPList.UpdateImageInfo does;
/// with sizeref, the size shown is that buffer's.
/// </summary>
unsafe private void UpdateImageInfo(SV_GfxBuffer *gfxb, SV_GfxBuffer *sizeref)
{
	string flags="";
	bool nav;
	if (gfxb==null)
	{
		labelFileInfo.Text="No picture information.";
		labelFileFlags.Text="No special flags.";
		labelFileFormat.Text="...";
		labelSubType.Text="Subtype: N/A";
		buttonGfxInfo.Visible=false;
		return;
	}
	if (sizeref==null) {sizeref=gfxb;}
	buttonGfxInfo.Visible=true;
	labelFileInfo.Text=""+(*sizeref).width+" x "+(*sizeref).height+" x "+(*gfxb).depth;
	// A HAM buffer with depth 6 is labelled HAM6; any other depth is labelled HAM8.
	if (Module1.IsHamBuffer(gfxb)!=0) {flags+=((*gfxb).depth==6)?" HAM6":" HAM8";}
	if (Module1.IsEhbBuffer(gfxb)!=0) {flags+=" EHB";}
	// img_channels and transcolor are read only for buffer Version above 2.
	if ((*gfxb).Version>2)
	{
		if (((*gfxb).img_channels & 2)!=0) {flags+=" 8 Bit Alpha";}
		if (((*gfxb).img_channels & 8)!=0) {flags+=" 16 Bit Alpha";}
		if (((*gfxb).img_channels & 16)!=0) {flags+=" 32 Bit Alpha";}
		if (((*gfxb).img_channels & 4)!=0) {flags+=" 8 Bit AlphaMap";}
		if (((*gfxb).img_channels & 1)!=0) {flags+=" Transparent Color ("+(*gfxb).transcolor+")";}
	}
	if (Module1.SV_GetMetaData()!=null && buttonMeta.Visible) {flags+=" Meta";}
	labelFileFlags.Text=(flags.Length==0)?"No special flags.":flags.Trim();
	labelFileFormat.Text=Module1.SV_GetFormatName();
	// Depth 8 or less with palnum 256 gives "Palette 256 colors"; depth 24 gives "True color 24
	// Bit".
	labelSubType.Text="Subtype: "+(((*gfxb).depth<=8)?"Palette "+(*gfxb).palnum+" colors":"True color "+(*gfxb).depth+" Bit");
	// Crop and transform are offered only for JPEG images loaded from a file.
	buttonCrop.Enabled=(is_virtual==0 && Module1.SV_GetFormatName()=="JPEG");
	buttonTransform.Enabled=buttonCrop.Enabled;
	nav=checkBoxBackFwd.Checked && is_virtual==0;
	buttonView.Visible=checkBoxBackFwd.Checked;
	// Each navigation button needs the box checked, a real file and an existing target.
	buttonBackward.Visible=nav && fileBack!=null;
	buttonForward.Visible=nav && fileFwd!=null;
	buttonFullBackward.Visible=nav && fileFirst!=null;
	buttonFullForward.Visible=nav && fileLast!=null;
}

/// <summary>A copy of source for Edit > Undo, when undo is on and no load is running.</summary>
unsafe private void TakeUndo(SV_GfxBuffer *source)
{
	if (undoskip==0 && checkBoxUndo.Checked)
	{
		if (undobuf!=null) {Module1.SV_FreeGfxBuffer(undobuf);}
		undobuf=Module1.SV_CopyGfxBuffer(source);
	}
}

/// <summary>
/// Runs a library operation on source; the result replaces the image, or with dest goes into a
/// new buffer. With a marked area (area, at areaL/areaT) and no dest, an operation that keeps the
/// size works on the marked part only. Auto 24/48/96 converts a palette image to 24 bit first for
/// an operation that needs true colour, Auto 8 then converts the result back to 8 bit.
/// Returns 0 or the library's error code.
/// </summary>
unsafe private uint DoOperation(SV_GfxBuffer *source,SV_GfxBuffer **dest,int op,SVConfig *config)
{
	uint ret;
	SV_GfxBuffer *work;
	SV_GfxBuffer *res;
	SVConfig *c8;
	int flags,conv=0,inarea=0;
	// 9 is the same code that RunOperation and the menu handlers report for a missing image.
	if (source==(SV_GfxBuffer*)0) {return(9);}
	// Undo is taken only when the result replaces the current image.
	if (dest==(SV_GfxBuffer**)0) {TakeUndo(source);}
	ProgressStart();
	flags=Module1.SV_OperationFlags(op);
	work=source;
	// Flag bit 1 set keeps the operation on the whole image even with a mark.
	if (dest==(SV_GfxBuffer**)0 && checkBoxArea.Checked && area!=(SV_GfxBuffer*)0 && (flags & 1)==0)
	{
		work=Module1.SV_AreaCopy(source,areaL,areaT,(*area).width,(*area).height);
		inarea=1;
	}
	// The value 7 from SV_TakesDepth triggers the 24-bit conversion. Copying first leaves source
	// untouched until the operation succeeds.
	if (checkBoxAutoConv.Checked && Module1.SV_TakesDepth(op,(*work).depth)==7)
	{
		if (work==source) {work=Module1.SV_CopyGfxBuffer(source);}
		Module1.ConvertDepth(work,24);
		conv=1;
	}
	// The direct path: the library writes into source, or into *dest when one is given.
	if (work==source) {ret=Module1.SV_Operation(source,dest,op,config);}
	else
	{
		ret=Module1.SV_Operation(work,(SV_GfxBuffer**)0,op,config);
		if (ret==0 && inarea!=0)
		{
			// The processed part goes back into source at the mark. The swap gives area the new
			// pixels, and work the old ones, which are freed below.
			Module1.SV_AreaPaste(source,work,areaL,areaT);
			Module1.SV_SwapContent(area,work);
		}
		else if (ret==0 && dest!=(SV_GfxBuffer**)0) {*dest=work;work=null;}
		else if (ret==0) {Module1.SV_SwapContent(source,work);}
		if (work!=null) {Module1.SV_FreeGfxBuffer(work);}
	}
	// res is the buffer that now holds the result.
	res=(dest!=(SV_GfxBuffer**)0)?*dest:source;
	// Auto 8 applies only after an auto conversion. It uses operation 22 with 8 and 0, the same
	// arguments as Dither24Bit(8,0).
	if (ret==0 && conv!=0 && checkBoxAutoConv8.Checked && (*res).depth>8)
	{
		c8=Module1.SV_NewConfig(8,0);
		Module1.SV_Operation(res,(SV_GfxBuffer**)0,22,c8);
		Module1.SV_FreeConfig(c8);
	}
	ProgressEnd();
	// With dest the caller gets only the return value; no view is refreshed and modified stays
	// unchanged.
	if (ret==0 && dest==(SV_GfxBuffer**)0)
	{
		modified=1;
		UpdatePreview(0,null);
		UpdateImageInfo(source,null);
		UpdateMetaStatus(source);
		labelStatus.Text=TXT_DONE;
	}
	return(ret);
}

/// <summary>
/// The pattern of blurToolStripMenuItem_Click for any operation code: the error text of a failed
/// operation, or of a missing image, goes to the status line.
/// </summary>
unsafe private uint RunOperation(int op, SVConfig *config)
{
	SV_GfxBuffer *source = Module1.SV_GetGfxBuffer();
	uint f;
	if (source!=(SV_GfxBuffer*)0)
	{
		f=DoOperation(source,op,config);
	}
	else {f=9;}
	if (f!=0)
	{
		labelStatus.Text=TXT_ERROR+" "+Module1._chartostring(Module1.SVL_GetErrorString(f));
	}
	return(f);
}
/// <summary>The library's text for an error code, in the status line.</summary>
unsafe private void ShowError(uint code)
{
	labelStatus.Text=TXT_ERROR+" "+Module1._chartostring(Module1.SVL_GetErrorString(code));
}
unsafe private uint RunOperation(int op) {return(RunOperation(op,(SVConfig*)0));}
/// <summary>
/// Builds a config from the given values, runs the operation and frees the config whatever the
/// result.
/// </summary>
unsafe private uint RunOperationValues(int op, params int[] values)
{
	SVConfig *config=Module1.SV_NewConfig(values);
	uint f=RunOperation(op,config);
	Module1.SV_FreeConfig(config);
	return(f);
}

/// <summary>The parameters for converting to 24, 48 or 96 bit; freed with Module1.SV_FreeConfig.</summary>
unsafe private SVConfig* GetConfigAnyToX(int bits)
{
	return(Module1.SV_NewConfig(bits));
}

/// <summary>
/// Converts the image to an 8-bit palette image of 2^bits colours; mode 0 "Best Pen", mode 1
/// Floyd-Steinberg, in the pattern of convertTo24BitToolStripMenuItem_Click2.
/// </summary>
unsafe private void Dither24Bit(int bits, int mode)
{
	SV_GfxBuffer *source = Module1.SV_GetGfxBuffer();
	SVConfig *config=null;
	// f starts at 9, so a missing image is reported through ShowError.
	uint f=9;
	if (source!=(SV_GfxBuffer*)0)
	{
		config=Module1.SV_NewConfig(bits,mode);
		f=DoOperation(source,22,config);
		if (config!=null) {Module1.SV_FreeConfig(config);}
	}
	if (f!=0) {ShowError(f);}
}

}
}
