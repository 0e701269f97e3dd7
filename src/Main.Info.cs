/*
 * Diagnostic views of the current image and the program. Facts are turned into text lines shown
 * through ShowLines. The histogram is drawn into a bitmap, which is converted to a temporary
 * library buffer for a View window. Every status text is appended to a log in envdir, which the
 * log viewer reads back.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SView5
{
public partial class Main : System.Windows.Forms.Form
{
/// <summary>The lines of a list window (DialogInstanceInfo) under a title.</summary>
private void ShowLines(string title, string[] lines)
{
	DialogInstanceInfo di=new DialogInstanceInfo();
	try {di.ShowDialogP(title,lines);}
	finally {di.Dispose();}
}

unsafe private void imageInformationToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *gfxb=Module1.SV_GetGfxBuffer();
	if (gfxb==(SV_GfxBuffer*)0) {ShowError(9);return;}
	// Palette entries are listed only for depths up to 8. The transparent color is listed only
	// when bit 0 of img_channels is set. A virtual image shows the no-file text instead of
	// lastfile.
	ShowLines("SView5 GfxBuffer Info",new string[] {
		"Version:           "+(*gfxb).Version,
		"Width:             "+(*gfxb).width,
		"Height:            "+(*gfxb).height,
		"Depth:             "+(*gfxb).depth,
		"Bytes per line:    "+(*gfxb).bytesperline,
		"Palette entries:   "+(((*gfxb).depth<=8)?(*gfxb).palnum:0),
		"Alpha flags:       "+(*gfxb).img_channels,
		"Transparent color: "+((((*gfxb).img_channels & 1)!=0)?""+(*gfxb).transcolor:"none"),
		"Buffer size:       "+(*gfxb).size,
		"File:              "+((is_virtual==0)?lastfile:TXT_NO_FILE_LOADED)});
}

unsafe private void colorAnalyzerToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *src=Module1.SV_GetGfxBuffer();
	if (src==(SV_GfxBuffer*)0) {ShowError(9);return;}
	DialogCPColor cc=new DialogCPColor();
	try {cc.ShowDialogS(src,progdir,envdir);}
	finally {cc.Dispose();}
}

/// <summary>
/// Draws the brightness histogram (mode 0) or the red, green and blue histograms (mode 1) of the
/// image, 256 bars each, scaled to the highest bar.
/// </summary>
unsafe private Bitmap Histogram(SV_GfxBuffer *gfxb, int mode)
{
	// count has three rows of 256 bins, and mode 0 uses only row 0. max starts at 1 so the scaling
	// never divides by zero, even for an empty image.
	int[,] count=new int[3,256];
	int x,y,r,g,b,c,max=1,rows=(mode==0)?1:3;
	Color[] cols={Color.Red,Color.Green,Color.Blue};
	for (y=0;y<(*gfxb).height;y++)
	{
		for (x=0;x<(*gfxb).width;x++)
		{
			Module1.GetRGB(gfxb,x,y,out r,out g,out b);
			// Weighted brightness: for 255,255,255 the sum is 76245+149685+29070=255000, which
			// divided by 1000 gives 255. Components from 0 to 255 therefore stay within the 256
			// bins.
			if (mode==0) {count[0,(r*299+g*587+b*114)/1000]++;}
			else {count[0,r]++;count[1,g]++;count[2,b]++;}
		}
	}
	// max is taken over all rows in use, so in mode 1 the three histograms share one scale.
	for (c=0;c<rows;c++) {for (x=0;x<256;x++) {if (count[c,x]>max) {max=count[c,x];}}}
	Bitmap bmp=new Bitmap(256,128*rows);
	using (Graphics gr=Graphics.FromImage(bmp))
	{
		gr.Clear(Color.White);
		for (c=0;c<rows;c++)
		{
			using (Pen p=new Pen((mode==0)?Color.Black:cols[c]))
			{
				for (x=0;x<256;x++)
				{
					if (count[c,x]==0) {continue;}
					// The long cast keeps count*127 from overflowing for large images. Example:
					// count 500 with max 1000 gives a 63-pixel bar, and the highest bin gets 127.
					y=(int)((long)count[c,x]*127/max);
					// Each row is a 128-pixel band, and bars grow upward from the band's bottom
					// line at 128*(c+1)-1.
					gr.DrawLine(p,x,128*(c+1)-1,x,128*(c+1)-1-y);
				}
			}
		}
	}
	return(bmp);
}

unsafe private void ShowHistogram(int mode)
{
	SV_GfxBuffer *gfxb=Module1.SV_GetGfxBuffer();
	if (gfxb==(SV_GfxBuffer*)0) {ShowError(9);return;}
	using (Bitmap bmp=Histogram(gfxb,mode))
	{
		// The library buffer hb is freed in the finally after the window closes; the bitmap is
		// disposed by the using block.
		SV_GfxBuffer *hb=Module1.SV_BitmapToGfxBuffer(bmp);
		View v=new View(hb,0,0);
		v.Options(0,0,0,0,0,0);
		try {v.ShowDialog();}
		finally {v.Dispose();Module1.SV_FreeGfxBuffer(hb);}
	}
}
private void brightnessToolStripMenuItem1_Click(object sender, System.EventArgs e) {ShowHistogram(0);}
private void colorsToolStripMenuItem_Click(object sender, System.EventArgs e) {ShowHistogram(1);}

unsafe private void stripHAMEHBInfoToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SV_GfxBuffer *gfxb=Module1.SV_GetGfxBuffer();
	if (gfxb==(SV_GfxBuffer*)0) {ShowError(9);return;}
	// Only a buffer recognized as HAM or EHB is changed; clearing the two low flag bits removes
	// that marking.
	if (Module1.IsHamBuffer(gfxb)==0 && Module1.IsEhbBuffer(gfxb)==0) {labelStatus.Text="No HAM/EHB information.";return;}
	(*gfxb).flags&=~3;
	modified=1;
	UpdateImageInfo(gfxb,null);
	labelStatus.Text=TXT_DONE;
}

/// <summary>Counts a null-terminated array of the registry.</summary>
unsafe private static int CountEntries(void **arr)
{
	int n=0;
	// A null array counts as 0; otherwise entries are counted up to the first null.
	if (arr!=null) {while (arr[n]!=null) {n++;}}
	return(n);
}

unsafe private void programInstanceInfoToolStripMenuItem_Click(object sender, System.EventArgs e) {
	SVClass *svc=Module1.SV_GetSVClass();
	SV_GfxBuffer *gfxb=Module1.SV_GetGfxBuffer();
	// Mono is detected by whether the Mono.Runtime type exists.
	ShowLines("SView5 Program & Instance Info",new string[] {
		"Version:          "+sv_ver+" ("+sv_dd+"."+sv_mm+"."+sv_yy+")",
		"Program folder:   "+progdir,
		"User settings:    "+envdir,
		"Global settings:  "+envarcdir,
		"Temporary file:   "+svtempfile,
		"Runtime:          "+Environment.Version+((Type.GetType("Mono.Runtime")!=null)?" (Mono)":""),
		"OS:               "+Environment.OSVersion,
		"Machine:          "+Environment.MachineName,
		"User:             "+Environment.UserName,
		"Loaders:          "+CountEntries((void**)(*svc).Loaders),
		"Savers:           "+CountEntries((void**)(*svc).Savers),
		"Device readers:   "+CountEntries((void**)(*svc).DevReaders),
		"Operators:        "+CountEntries((void**)(*svc).Operators),
		"Current image:    "+((gfxb==(SV_GfxBuffer*)0)?TXT_NO_FILE_LOADED:(""+(*gfxb).width+" x "+(*gfxb).height+" x "+(*gfxb).depth+", "+lastfile))});
}

private void viewLogToolStripMenuItem_Click(object sender, System.EventArgs e) {
	string log=Path.Combine(envdir,"sview5.log");
	// A missing log shows an empty list.
	ShowLines("SView5 Log",File.Exists(log)?File.ReadAllLines(log):new string[0]);
}

/// <summary>Every status text goes with its time into the program's log in envdir.</summary>
private void labelStatus_TextChanged(object sender, System.EventArgs e) {
	// The designer sets the first text before the constructor has set envdir.
	if (envdir==null) {return;}
	// Each line is the local time as yyyy-MM-dd HH:mm:ss followed by the status text. An
	// IOException while appending is dropped, so a logging failure never blocks a status update.
	try {File.AppendAllText(Path.Combine(envdir,"sview5.log"),DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+" "+labelStatus.Text+Environment.NewLine);}
	catch (IOException) {}
}
}
}
