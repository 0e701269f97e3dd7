using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SView5
{
	/// <summary>
	/// The view window: shows an image. _img is the image as drawn; Dispose() leaves it to the
	/// caller.
	/// </summary>
	public class View : Form
	{
		public Image _img;
		private PictureBox pictureBoxView;

		unsafe public View(SV_GfxBuffer* gfxb, int mode, int cms)
		{
			pictureBoxView=new PictureBox();
			pictureBoxView.Dock=DockStyle.Fill;
			pictureBoxView.SizeMode=PictureBoxSizeMode.Zoom;
			Controls.Add(pictureBoxView);
			Text="SView5 View";
			if (gfxb!=null) {_img=Module1.SV_GfxBufferToBitmap(gfxb,1);}
		}

		public void ShowDialogDia(FileInfo[] files, int start, int timer, int seconds)
		{
		}

		protected override void Dispose(bool disposing)
		{
			// _img belongs to whoever took it.
			pictureBoxView.Image=null;
			base.Dispose(disposing);
		}
	}
}
