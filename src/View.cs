using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SView5
{
	/// <summary>
	/// The view window: shows an image. _img is the image as drawn; Dispose() leaves it to the
	/// caller. A click or Esc closes it; in the dia show a click or another key shows the next image.
	/// </summary>
	public class View : Form
	{
		public Image _img;
		public int _shown;      // images the dia show has shown
		private PictureBox pictureBoxView;
		private Timer timerDia;
		private FileInfo[] _files;
		private int _pos,_mode,_cms,_fixw,_fixh,_full,_borderless,_rotate,_loop;

		/// <summary>mode 1 draws the alpha channel; cms 1 applies the current image's ICC profile.</summary>
		unsafe public View(SV_GfxBuffer* gfxb, int mode, int cms)
		{
			pictureBoxView=new PictureBox();
			pictureBoxView.Dock=DockStyle.Fill;
			pictureBoxView.SizeMode=PictureBoxSizeMode.Zoom;
			pictureBoxView.Click+=new EventHandler(this.View_Click);
			Controls.Add(pictureBoxView);
			KeyPreview=true;
			KeyDown+=new KeyEventHandler(this.View_KeyDown);
			StartPosition=FormStartPosition.CenterScreen;
			Text="SView5 View";
			_mode=mode;
			_cms=cms;
			if (gfxb!=null) {_img=Picture(gfxb);}
		}

		/// <summary>
		/// Window options: fixed client size fixw x fixh (fixw 0: the image's size within the screen),
		/// full screen, border-less; rotate turns images by their orientation tag; loop repeats the
		/// dia show.
		/// </summary>
		unsafe public void Options(int fixw, int fixh, int full, int borderless, int rotate, int loop)
		{
			SVOSpecialInfo* si=Module1.SV_GetMetaData();
			_fixw=fixw;_fixh=fixh;_full=full;_borderless=borderless;_rotate=rotate;_loop=loop;
			if (full!=0 || borderless!=0) {FormBorderStyle=FormBorderStyle.None;}
			if (full!=0) {StartPosition=FormStartPosition.Manual;BackColor=Color.Black;}
			if (_img!=null && rotate!=0 && si!=null) {Turn(_img,(*si).Orient);}
			ShowImage(_img,null);
		}

		/// <summary>
		/// The dia show: the images of files from start on, loaded through the library's loader;
		/// timer 1 shows the next after seconds by itself.
		/// </summary>
		public void ShowDialogDia(FileInfo[] files, int start, int timer, int seconds)
		{
			_files=files;
			_pos=start;
			if (DiaNext()==0) {return;}
			if (timer!=0)
			{
				timerDia=new Timer();
				timerDia.Interval=seconds*1000;
				timerDia.Tick+=delegate(object s,EventArgs e) {DiaNext();};
				timerDia.Start();
			}
			ShowDialog();
			if (timerDia!=null) {timerDia.Dispose();timerDia=null;}
		}

		/// <summary>
		/// Shows the next file that is an image; past the last file it starts over with loop,
		/// otherwise it closes the window. Returns 1 when an image is shown.
		/// </summary>
		public int DiaNext()
		{
			for (int tried=0;tried<_files.Length;tried++)
			{
				if (_pos>=_files.Length) {if (_loop==0) {break;} _pos=0;}
				if (DiaLoad(_files[_pos++].FullName)==0) {return(1);}
			}
			if (Visible) {Close();}
			return(0);
		}

		/// <summary>Loads name into a free layer slot, shows it and frees the slot again.</summary>
		unsafe private uint DiaLoad(string name)
		{
			int old=Module1.cur_slot,i;
			uint r;
			sbyte* px;
			SVOSpecialInfo* si;
			Image img;
			for (i=0;i<Module1.LAYERS && Module1.SV_GetLayerBuffer(i)!=null;i++) {}
			if (i==Module1.LAYERS) {return(21);}
			Module1.SV_SetLayer(i);
			px=Module1._stringtochar(name);
			r=Module1.SV_Load(px,(uint)((_rotate!=0 || _cms!=0)?1:0));
			Module1._freechar(px);
			if (r==0)
			{
				img=Picture(Module1.SV_GetGfxBuffer());
				si=Module1.SV_GetMetaData();
				if (_rotate!=0 && si!=null) {Turn(img,(*si).Orient);}
				ShowImage(img,name);
				_shown++;
			}
			Module1.SV_ResetHandle(1,1,1);
			Module1.SV_SetLayer(old);
			return(r);
		}

		/// <summary>The buffer as a Bitmap, with alpha by _mode and through the profile by _cms.</summary>
		unsafe private Image Picture(SV_GfxBuffer* gfxb)
		{
			SVOSpecialInfo* si=Module1.SV_GetMetaData();
			SV_GfxBuffer* c;
			Image img;
			if (_cms==0 || si==null || (*si).icc_profile==0) {return(Module1.SV_GfxBufferToBitmap(gfxb,_mode));}
			c=Module1.SV_CopyGfxBuffer(gfxb);
			// When the profile cannot be applied, the image is shown as it is.
			img=Module1.SV_GfxBufferToBitmap((Module1.SVSUP_ApplyCMSProfile(c,(*si).icc_profile,(uint)(*si).icc_len,0,0)==0)?c:gfxb,_mode);
			Module1.SV_FreeGfxBuffer(c);
			return(img);
		}

		/// <summary>Turns img upright by an EXIF orientation (1..8; others leave it).</summary>
		private static void Turn(Image img, int orient)
		{
			RotateFlipType[] t={RotateFlipType.RotateNoneFlipNone,RotateFlipType.RotateNoneFlipX,RotateFlipType.Rotate180FlipNone,
				RotateFlipType.Rotate180FlipX,RotateFlipType.Rotate90FlipX,RotateFlipType.Rotate90FlipNone,
				RotateFlipType.Rotate270FlipX,RotateFlipType.Rotate270FlipNone};
			if (orient>=1 && orient<=8) {img.RotateFlip(t[orient-1]);}
		}

		/// <summary>Shows img (name: its file) and sizes the window by the options.</summary>
		private void ShowImage(Image img, string name)
		{
			Image old=pictureBoxView.Image;
			Rectangle w=Screen.PrimaryScreen.WorkingArea;
			double f;
			pictureBoxView.Image=img;
			if (old!=null && old!=img) {old.Dispose();}
			_img=img;
			if (name!=null) {Text="SView5 - "+Path.GetFileName(name);}
			if (_full!=0) {Bounds=Screen.PrimaryScreen.Bounds;}
			else if (_fixw>0) {ClientSize=new Size(_fixw,_fixh);}
			else if (img!=null)
			{
				f=Math.Min(1.0,Math.Min((double)w.Width/img.Width,(double)w.Height/img.Height));
				ClientSize=new Size(Math.Max(1,(int)(img.Width*f)),Math.Max(1,(int)(img.Height*f)));
			}
		}

		private void View_Click(object sender, EventArgs e)
		{
			if (_files!=null) {DiaNext();} else {Close();}
		}

		private void View_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode==Keys.Escape) {Close();}
			else if (_files!=null) {DiaNext();}
		}

		protected override void Dispose(bool disposing)
		{
			// _img belongs to whoever took it.
			pictureBoxView.Image=null;
			base.Dispose(disposing);
		}
	}
}
