/*
 * Implements a Windows Forms wizard that collects the settings for importing raw image data and
 * previews the result. Each input control's change event runs numericUpDown_ValueChanged, which
 * copies every control into the public fields, enables only the controls that apply to the chosen
 * format, and decodes a new preview from those fields. File selection shows a header comment if
 * the file starts with one, and Scan fills in a start offset, width and height from the file's
 * size. Callers open it with ShowDialogP and afterwards read the public fields, where _exit is 0
 * after OK.
 */
namespace SView5
{
	using Microsoft.VisualC;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Runtime.ExceptionServices;
	using System.Windows.Forms;

	public partial class DialogSVORAWImport : Form
	{
		public int _flag;

		public int _exit;

		public int _width;

		public int _height;

		public int _offset_start;

		public int _offset_end;

		public int _cm;

		public int _endian;

		public int _layout; // chunky (0) or planar (1)

		public uint _prevoffset;

		/// <summary>
		/// Set to 1 whenever a file is chosen.
		/// </summary>
		public uint _filechange;

		public string _loadname;

		public string _format;

		public string progdir;

		public string loaddir;

		private Image img;

		private Label label7;

		private Label label9;

		private Label label10;

		private Label label6;

		private Label label11;

		private NumericUpDown numericEndOffset;

		private Label label12;

		private NumericUpDown numericStartOffset;

		private Button buttonScan;

		private Label labelSuggest;

		private Label label14;

		private int initimg;

		private ComboBox comboBoxEndian;

		private Label label1;

		private Label label2;

		private ComboBox comboBoxLayout;

		private ComboBox comboBoxFormat;

		private Label label3;

		private CheckBox checkBoxCM;

		private Button buttonSelect;

		private Button buttonOK;

		private Button buttonCancel;

		private NumericUpDown numericWidth;

		private Label label4;

		private Label label5;

		private NumericUpDown numericHeight;

		private Label labelFileName;

		private Label labelComment;

		private Label label8;

		private Label labelStatus;

		private PictureBox pictureBoxPreview;

		private OpenFileDialog openFileDialog;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// If InitializeComponent throws, the partly built form is disposed before the exception
		/// propagates.
		/// </summary>
		public DialogSVORAWImport()
		{
			bool initialized = false;
			try
			{
				this.InitializeComponent();
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		private void InitializeComponent()
		{
			this.comboBoxEndian = new ComboBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.comboBoxLayout = new ComboBox();
			this.comboBoxFormat = new ComboBox();
			this.label3 = new Label();
			this.checkBoxCM = new CheckBox();
			this.buttonSelect = new Button();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.numericWidth = new NumericUpDown();
			this.label4 = new Label();
			this.label5 = new Label();
			this.numericHeight = new NumericUpDown();
			this.labelFileName = new Label();
			this.labelComment = new Label();
			this.label8 = new Label();
			this.labelStatus = new Label();
			this.pictureBoxPreview = new PictureBox();
			this.openFileDialog = new OpenFileDialog();
			this.label7 = new Label();
			this.label9 = new Label();
			this.label10 = new Label();
			this.label6 = new Label();
			this.label11 = new Label();
			this.numericEndOffset = new NumericUpDown();
			this.label12 = new Label();
			this.numericStartOffset = new NumericUpDown();
			this.buttonScan = new Button();
			this.labelSuggest = new Label();
			this.label14 = new Label();
			((ISupportInitialize)this.numericWidth).BeginInit();
			((ISupportInitialize)this.numericHeight).BeginInit();
			((ISupportInitialize)this.pictureBoxPreview).BeginInit();
			((ISupportInitialize)this.numericEndOffset).BeginInit();
			((ISupportInitialize)this.numericStartOffset).BeginInit();
			base.SuspendLayout();
			this.comboBoxEndian.FormattingEnabled = true;
			this.comboBoxEndian.Items.AddRange(new object[]
			{
				"Little Endian / RGB",
				"Big Endian / BGR"
			});
			this.comboBoxEndian.Location = new Point(11, 12);
			this.comboBoxEndian.Margin = new Padding(4);
			this.comboBoxEndian.Name = "comboBoxEndian";
			this.comboBoxEndian.Size = new Size(136, 24);
			this.comboBoxEndian.TabIndex = 0;
			this.comboBoxEndian.SelectedIndexChanged += this.numericUpDown_ValueChanged;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(156, 16);
			this.label1.Margin = new Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(74, 17);
			this.label1.TabIndex = 1;
			this.label1.Text = "Endianess";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(156, 80);
			this.label2.Margin = new Padding(4, 0, 4, 0);
			this.label2.Name = "label2";
			this.label2.Size = new Size(92, 17);
			this.label2.TabIndex = 3;
			this.label2.Text = "Layout (8 bit)";
			this.comboBoxLayout.FormattingEnabled = true;
			this.comboBoxLayout.Items.AddRange(new object[]
			{
				"Chunky",
				"Planar"
			});
			this.comboBoxLayout.Location = new Point(11, 76);
			this.comboBoxLayout.Margin = new Padding(4);
			this.comboBoxLayout.Name = "comboBoxLayout";
			this.comboBoxLayout.Size = new Size(136, 24);
			this.comboBoxLayout.TabIndex = 2;
			this.comboBoxLayout.SelectedIndexChanged += this.numericUpDown_ValueChanged;
			this.comboBoxFormat.FormattingEnabled = true;
			this.comboBoxFormat.Items.AddRange(new object[]
			{
				"GRAY8",
				"LUT8",
				"RGB15",
				"RGB16",
				"ARGB16",
				"RGB24",
				"RGBA32",
				"ARGB32",
				"RGB+A32",
				"RGB48",
				"RGBA64",
				"ARGB64",
				"RGB+A64",
				"BAYER8",
				"RGB96",
				"RGBA128",
				"ARGB128",
				"RGB+A128",
				"JPEG",
				"LJPG"
			});
			this.comboBoxFormat.Location = new Point(11, 44);
			this.comboBoxFormat.Margin = new Padding(4);
			this.comboBoxFormat.Name = "comboBoxFormat";
			this.comboBoxFormat.Size = new Size(136, 24);
			this.comboBoxFormat.TabIndex = 4;
			this.comboBoxFormat.SelectedIndexChanged += this.numericUpDown_ValueChanged;
			this.label3.AutoSize = true;
			this.label3.Location = new Point(156, 48);
			this.label3.Margin = new Padding(4, 0, 4, 0);
			this.label3.Name = "label3";
			this.label3.Size = new Size(52, 17);
			this.label3.TabIndex = 5;
			this.label3.Text = "Format";
			this.checkBoxCM.AutoSize = true;
			this.checkBoxCM.Location = new Point(267, 79);
			this.checkBoxCM.Margin = new Padding(4);
			this.checkBoxCM.Name = "checkBoxCM";
			this.checkBoxCM.Size = new Size(210, 21);
			this.checkBoxCM.TabIndex = 6;
			this.checkBoxCM.Text = "Check for .cm file (colormap)";
			this.checkBoxCM.UseVisualStyleBackColor = true;
			this.checkBoxCM.Click += this.numericUpDown_ValueChanged;
			this.buttonSelect.Location = new Point(11, 219);
			this.buttonSelect.Margin = new Padding(4);
			this.buttonSelect.Name = "buttonSelect";
			this.buttonSelect.Size = new Size(125, 27);
			this.buttonSelect.TabIndex = 7;
			this.buttonSelect.Text = "Select File...";
			this.buttonSelect.UseVisualStyleBackColor = true;
			this.buttonSelect.Click += this.buttonSelectFile_Click;
			this.buttonOK.Location = new Point(499, 365);
			this.buttonOK.Margin = new Padding(4);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(125, 27);
			this.buttonOK.TabIndex = 8;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += this.buttonOK_Click;
			this.buttonCancel.Location = new Point(628, 365);
			this.buttonCancel.Margin = new Padding(4);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(125, 27);
			this.buttonCancel.TabIndex = 9;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += this.buttonCancel_Click;
			this.numericWidth.Location = new Point(11, 143);
			this.numericWidth.Margin = new Padding(4);
			this.numericWidth.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.numericWidth.Name = "numericWidth";
			this.numericWidth.Size = new Size(137, 22);
			this.numericWidth.TabIndex = 10;
			this.numericWidth.ValueChanged += this.numericUpDown_ValueChanged;
			this.label4.AutoSize = true;
			this.label4.Location = new Point(156, 145);
			this.label4.Margin = new Padding(4, 0, 4, 0);
			this.label4.Name = "label4";
			this.label4.Size = new Size(44, 17);
			this.label4.TabIndex = 11;
			this.label4.Text = "Width";
			this.label5.AutoSize = true;
			this.label5.Location = new Point(412, 145);
			this.label5.Margin = new Padding(4, 0, 4, 0);
			this.label5.Name = "label5";
			this.label5.Size = new Size(49, 17);
			this.label5.TabIndex = 13;
			this.label5.Text = "Height";
			this.numericHeight.Location = new Point(267, 143);
			this.numericHeight.Margin = new Padding(4);
			this.numericHeight.Maximum = new decimal(new int[]
			{
				65535,
				0,
				0,
				0
			});
			this.numericHeight.Name = "numericHeight";
			this.numericHeight.Size = new Size(137, 22);
			this.numericHeight.TabIndex = 12;
			this.numericHeight.ValueChanged += this.numericUpDown_ValueChanged;
			this.labelFileName.AutoSize = true;
			this.labelFileName.Location = new Point(156, 226);
			this.labelFileName.Margin = new Padding(4, 0, 4, 0);
			this.labelFileName.Name = "labelFileName";
			this.labelFileName.Size = new Size(144, 17);
			this.labelFileName.TabIndex = 14;
			this.labelFileName.Text = "No filename selected.";
			this.labelComment.AutoSize = true;
			this.labelComment.Location = new Point(7, 256);
			this.labelComment.Margin = new Padding(4, 0, 4, 0);
			this.labelComment.Name = "labelComment";
			this.labelComment.Size = new Size(173, 17);
			this.labelComment.TabIndex = 15;
			this.labelComment.Text = "No file comment available.";
			this.label8.AutoSize = true;
			this.label8.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
			this.label8.Location = new Point(7, 344);
			this.label8.Margin = new Padding(4, 0, 4, 0);
			this.label8.Name = "label8";
			this.label8.Size = new Size(52, 17);
			this.label8.TabIndex = 16;
			this.label8.Text = "Status:";
			this.labelStatus.AutoSize = true;
			this.labelStatus.Location = new Point(89, 344);
			this.labelStatus.Margin = new Padding(4, 0, 4, 0);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new Size(65, 17);
			this.labelStatus.TabIndex = 17;
			this.labelStatus.Text = "No error.";
			this.pictureBoxPreview.BorderStyle = BorderStyle.Fixed3D;
			this.pictureBoxPreview.Location = new Point(499, 12);
			this.pictureBoxPreview.Margin = new Padding(4);
			this.pictureBoxPreview.Name = "pictureBoxPreview";
			this.pictureBoxPreview.Size = new Size(253, 203);
			this.pictureBoxPreview.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureBoxPreview.TabIndex = 306;
			this.pictureBoxPreview.TabStop = false;
			this.openFileDialog.DefaultExt = "raw";
			this.openFileDialog.Filter = "RAW-Files|*.raw";
			this.label7.AutoSize = true;
			this.label7.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
			this.label7.ForeColor = SystemColors.ControlDark;
			this.label7.Location = new Point(263, 48);
			this.label7.Margin = new Padding(4, 0, 4, 0);
			this.label7.Name = "label7";
			this.label7.Size = new Size(148, 17);
			this.label7.TabIndex = 308;
			this.label7.Text = "check comment, if any";
			this.label9.AutoSize = true;
			this.label9.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
			this.label9.ForeColor = SystemColors.ControlDark;
			this.label9.Location = new Point(263, 171);
			this.label9.Margin = new Padding(4, 0, 4, 0);
			this.label9.Name = "label9";
			this.label9.Size = new Size(148, 17);
			this.label9.TabIndex = 309;
			this.label9.Text = "check comment, if any";
			this.label10.AutoSize = true;
			this.label10.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
			this.label10.ForeColor = SystemColors.ControlDark;
			this.label10.Location = new Point(7, 171);
			this.label10.Margin = new Padding(4, 0, 4, 0);
			this.label10.Name = "label10";
			this.label10.Size = new Size(148, 17);
			this.label10.TabIndex = 310;
			this.label10.Text = "check comment, if any";
			this.label6.AutoSize = true;
			this.label6.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
			this.label6.ForeColor = SystemColors.ControlDark;
			this.label6.Location = new Point(263, 16);
			this.label6.Margin = new Padding(4, 0, 4, 0);
			this.label6.Name = "label6";
			this.label6.Size = new Size(148, 17);
			this.label6.TabIndex = 311;
			this.label6.Text = "check comment, if any";
			this.label11.AutoSize = true;
			this.label11.Location = new Point(412, 112);
			this.label11.Margin = new Padding(4, 0, 4, 0);
			this.label11.Name = "label11";
			this.label11.Size = new Size(75, 17);
			this.label11.TabIndex = 315;
			this.label11.Text = "End Offset";
			this.numericEndOffset.Location = new Point(267, 110);
			this.numericEndOffset.Margin = new Padding(4);
			this.numericEndOffset.Maximum = new decimal(new int[]
			{
				int.MaxValue,
				0,
				0,
				0
			});
			this.numericEndOffset.Name = "numericEndOffset";
			this.numericEndOffset.Size = new Size(137, 22);
			this.numericEndOffset.TabIndex = 314;
			this.numericEndOffset.ValueChanged += this.numericUpDown_ValueChanged;
			this.label12.AutoSize = true;
			this.label12.Location = new Point(156, 112);
			this.label12.Margin = new Padding(4, 0, 4, 0);
			this.label12.Name = "label12";
			this.label12.Size = new Size(80, 17);
			this.label12.TabIndex = 313;
			this.label12.Text = "Start Offset";
			this.numericStartOffset.Location = new Point(11, 110);
			this.numericStartOffset.Margin = new Padding(4);
			this.numericStartOffset.Maximum = new decimal(new int[]
			{
				int.MaxValue,
				0,
				0,
				0
			});
			this.numericStartOffset.Name = "numericStartOffset";
			this.numericStartOffset.Size = new Size(137, 22);
			this.numericStartOffset.TabIndex = 312;
			this.numericStartOffset.ValueChanged += this.numericUpDown_ValueChanged;
			this.buttonScan.Location = new Point(10, 289);
			this.buttonScan.Margin = new Padding(4);
			this.buttonScan.Name = "buttonScan";
			this.buttonScan.Size = new Size(125, 27);
			this.buttonScan.TabIndex = 316;
			this.buttonScan.Text = "Scan for data...";
			this.buttonScan.UseVisualStyleBackColor = true;
			this.buttonScan.Click += this.buttonScan_Click;
			this.labelSuggest.AutoSize = true;
			this.labelSuggest.Location = new Point(89, 372);
			this.labelSuggest.Margin = new Padding(4, 0, 4, 0);
			this.labelSuggest.Name = "labelSuggest";
			this.labelSuggest.Size = new Size(46, 17);
			this.labelSuggest.TabIndex = 318;
			this.labelSuggest.Text = "None.";
			this.label14.AutoSize = true;
			this.label14.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0);
			this.label14.Location = new Point(7, 372);
			this.label14.Margin = new Padding(4, 0, 4, 0);
			this.label14.Name = "label14";
			this.label14.Size = new Size(83, 17);
			this.label14.TabIndex = 317;
			this.label14.Text = "Suggestion:";
			base.AutoScaleDimensions = new SizeF(8f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(761, 398);
			base.Controls.Add(this.labelSuggest);
			base.Controls.Add(this.label14);
			base.Controls.Add(this.buttonScan);
			base.Controls.Add(this.label11);
			base.Controls.Add(this.numericEndOffset);
			base.Controls.Add(this.label12);
			base.Controls.Add(this.numericStartOffset);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.label10);
			base.Controls.Add(this.label9);
			base.Controls.Add(this.label7);
			base.Controls.Add(this.pictureBoxPreview);
			base.Controls.Add(this.labelStatus);
			base.Controls.Add(this.label8);
			base.Controls.Add(this.labelComment);
			base.Controls.Add(this.labelFileName);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.numericHeight);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.numericWidth);
			base.Controls.Add(this.buttonCancel);
			base.Controls.Add(this.buttonOK);
			base.Controls.Add(this.buttonSelect);
			base.Controls.Add(this.checkBoxCM);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.comboBoxFormat);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.comboBoxLayout);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.comboBoxEndian);
			base.FormBorderStyle = FormBorderStyle.Fixed3D;
			base.Margin = new Padding(4);
			base.Name = "DialogSVORAWImport";
			this.Text = "Raw Data Import Wizard";
			((ISupportInitialize)this.numericWidth).EndInit();
			((ISupportInitialize)this.numericHeight).EndInit();
			((ISupportInitialize)this.pictureBoxPreview).EndInit();
			((ISupportInitialize)this.numericEndOffset).EndInit();
			((ISupportInitialize)this.numericStartOffset).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Copies all inputs at once, so the fields always match the controls after any single
		/// change. Offsets cast to int without loss because their maxima are int.MaxValue.
		/// </summary>
		private void numericUpDown_ValueChanged(object sender, EventArgs e)
		{
			this._width = (int)this.numericWidth.Value;
			this._height = (int)this.numericHeight.Value;
			this._offset_start = (int)this.numericStartOffset.Value;
			this._offset_end = (int)this.numericEndOffset.Value;
			this._layout = this.comboBoxLayout.SelectedIndex;
			string format;
			if (this.comboBoxFormat.SelectedItem != null)
			{
				format = this.comboBoxFormat.SelectedItem.ToString();
			}
			else
			{
				format = "";
			}
			this._format = format;
			this._endian = this.comboBoxEndian.SelectedIndex;
			this._cm = this.checkBoxCM.Checked ? 1 : 0;
			// Indices 0 and 1 are GRAY8 and LUT8, the formats the layout choice is offered for. No
			// selection (-1) also takes this branch. The colormap box is only enabled here for
			// LUT8.
			if (this.comboBoxFormat.SelectedIndex <= 1)
			{
				if (this.comboBoxFormat.SelectedIndex == 1)
				{
					this.checkBoxCM.Enabled = true;
				}
				this.comboBoxLayout.Enabled = true;
			}
			else
			{
				this.comboBoxLayout.Enabled = false;
				this.checkBoxCM.Enabled = false;
			}
			// Indices 18 and 19 are JPEG and LJPG, which disable size, end offset and endianness;
			// the start offset stays editable.
			if (this.comboBoxFormat.SelectedIndex != 18 && this.comboBoxFormat.SelectedIndex != 19)
			{
				this.numericEndOffset.Enabled = true;
				this.numericWidth.Enabled = true;
				this.numericHeight.Enabled = true;
				this.comboBoxEndian.Enabled = true;
			}
			else
			{
				this.numericEndOffset.Enabled = false;
				this.numericWidth.Enabled = false;
				this.numericHeight.Enabled = false;
				this.comboBoxEndian.Enabled = false;
			}
			this.UpdatePreview();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			this._exit = 0;
			// Re-reads the controls so the fields hold the final values even if no change event
			// fired.
			this.numericUpDown_ValueChanged(sender, e);
			base.Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this._exit = 1;
			base.Close();
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The finally makes the base Form dispose even if disposing the components throws.
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	
		/// <summary>
		/// Opens the wizard. Closing the window by any route but OK leaves _exit at 1.
		/// </summary>
		public void ShowDialogP(string pdir, string ldir)
		{
			this.progdir = pdir;
			this.loaddir = ldir;
			this._exit = 1;
			base.ShowDialog();
		}

		/// <summary>
		/// Chooses the file; a first line of plain text in it (a header comment) is shown.
		/// </summary>
		private void buttonSelectFile_Click(object sender, System.EventArgs e)
		{
			this.openFileDialog.InitialDirectory = this.loaddir;
			if (this.openFileDialog.ShowDialog() != DialogResult.OK) return;
			this._loadname = this.openFileDialog.FileName;
			this._filechange = 1;
			this.labelFileName.Text = Path.GetFileName(this._loadname);
			byte[] head = new byte[80];
			int n;
			// At most 80 bytes are read; n is lower for shorter files.
			using (FileStream fs = File.OpenRead(this._loadname)) { n = fs.Read(head, 0, head.Length); }
			int len = 0;
			while (len < n && head[len] >= 32 && head[len] < 127) len++;
			// Requires at least one printable byte followed directly by CR or LF. So "640x480
			// RGB24\n..." shows "640x480 RGB24", while 80 printable bytes with no line break show
			// nothing.
			if (len > 0 && len < n && (head[len] == 10 || head[len] == 13)) this.labelComment.Text = System.Text.Encoding.ASCII.GetString(head, 0, len);
			else this.labelComment.Text = "No file comment available.";
			this.numericUpDown_ValueChanged(sender, e);
		}

		/// <summary>
		/// Suggests where the data starts and a width and height that fit the file's size for the
		/// chosen format: with a width set, the rows that fit, the data ending at the file's end;
		/// without, the most square size that the data after the start offset fills exactly.
		/// </summary>
		private void buttonScan_Click(object sender, System.EventArgs e)
		{
			if (this._loadname == null) { this.labelSuggest.Text = "No file selected."; return; }
			int bpp = Module1.RawBytesPerPixel(this._format);
			long size = new FileInfo(this._loadname).Length;
			long start = this._offset_start, w = this._width, h = 0;
			// A format reported with zero bytes per pixel gets no suggestion.
			if (bpp == 0) { this.labelSuggest.Text = "None."; return; }
			if (w > 0)
			{
				// The data is aligned to end at the file's end. For example, size 1000, width 10
				// and bpp 3 give h = 33 and start = 1000 - 990 = 10. A start past the file's end
				// makes h negative.
				h = (size - start) / (w * bpp);
				if (h > 0) start = size - w * h * bpp;
			}
			else
			{
				long pixels = (size - start) / bpp;
				// Searches down from the square root for the largest divisor up to it. For
				// example, 12 pixels give d = 3, so the size is 4 x 3. A prime count ends at 1 x
				// pixels, and 0 pixels leave h at 0.
				for (long d = (long)Math.Sqrt(pixels); d > 0 && h == 0; d--) if (pixels % d == 0) { w = pixels / d; h = d; }
				// Leftover bytes move the start forward. For example, size 100 with bpp 3 gives 33
				// pixels, 11 x 3, and start 1.
				start = size - w * h * bpp;
			}
			// The 65535 limits match the maxima of the width and height controls.
			if (h <= 0 || w > 65535 || h > 65535) { this.labelSuggest.Text = "None."; return; }
			this.labelSuggest.Text = "Start " + start + ", " + w + " x " + h;
			// Each assignment fires ValueChanged, so the fields and preview update once per
			// changed value.
			this.numericStartOffset.Value = start;
			this.numericWidth.Value = w;
			this.numericHeight.Value = h;
		}

		/// <summary>
		/// Decodes the file with the current fields through the library's RAW loader into the
		/// preview; the library's error text (a short file, a wrong size) goes to the status.
		/// </summary>
		unsafe void UpdatePreview()
		{
			SV_GfxBuffer* gfxb;
			if (this._loadname == null) return;
			uint err = Module1.SV_DecodeRaw(this._loadname, this._format, this._offset_start, this._offset_end, this._width, this._height, this._endian, this._layout, this._cm, out gfxb);
			// The old image is detached before the new one is set and disposed only afterwards, so
			// the box never shows a disposed image.
			Image old = this.pictureBoxPreview.Image;
			this.pictureBoxPreview.Image = null;
			if (err == 0)
			{
				this.pictureBoxPreview.SizeMode = PictureBoxSizeMode.Zoom;
				this.pictureBoxPreview.Image = Module1.SV_GfxBufferToBitmap(gfxb, 1);
				// The bitmap is built from the buffer before the buffer is freed.
				Module1.SV_FreeGfxBuffer(gfxb);
				this.labelStatus.Text = "No error.";
			}
			else this.labelStatus.Text = Module1._chartostring(Module1.SVL_GetErrorString(err));
			if (old != null) old.Dispose();
		}

}
}
