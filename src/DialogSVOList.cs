/*
 * Lists the loader, saver and device-reader objects of the class returned by
 * Module1.SV_GetSVClass, one sorted line per distinct name, optionally filtered by a flag mask.
 * Selecting a line merges the info text and flags of every object with that name. Settings or a
 * double-click opens DialogSVPreferences for that name. The selection is remembered in lastsel
 * when Done is pressed and restored on the next ShowDialogS.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace SView5
{
    public partial class DialogSVOList : Form
    {
        /// <summary>
        /// Holds the filter mask last passed to ShowDialogS.
        /// </summary>
        public int _flag;
        /// <summary>
        /// Reset to 0 by ShowDialogS and set to 1 only by Done, so closing through the window frame
        /// leaves 0.
        /// </summary>
        public int _exit;
        public int _svpnum;
        public string progdir;
        public string envdir;
        public string envarcdir;
        /// <summary>
        /// Name selected when Done was last pressed; ShowDialogS reselects it if it is still
        /// listed.
        /// </summary>
        public string lastsel;

        private int initimg;
        private int valcombos;

        unsafe SVClass* _svclass;

        private Label labelImageInfo;
        private Label labelImageInfoL;
        /// <summary>
        /// Each of these three points at a null-terminated array of object pointers, re-read from
        /// _svclass on every ShowDialogS.
        /// </summary>
        unsafe SVObject** svoRead;
        unsafe SVObject** svoWrite;
        unsafe SVObject** svoDevRead;

        private Label labelFlags;
        private Label label4;
        private Button buttonCancel;
        private Label labelInfo;
        private Label label1;
        private ListBox listBoxSVO;
        private Button buttonSettings;
        private Container components;

        public DialogSVOList()
        {
            InitializeComponent();
        }

        public unsafe void ShowDialogS(string pdir, string edir, string erdir, string appdir)
        {
            // Mode 0 lists every object without filtering.
            ShowDialogS(pdir, edir, erdir, appdir,0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelFlags = new Label();
            this.label4 = new Label();
            this.buttonCancel = new Button();
            this.labelInfo = new Label();
            this.label1 = new Label();
            this.listBoxSVO = new ListBox();
            this.buttonSettings = new Button();
            this.SuspendLayout();
            // 
            // labelFlags
            // 
            this.labelFlags.AutoSize = true;
            this.labelFlags.Location = new Point(52, 213);
            this.labelFlags.Name = "labelFlags";
            this.labelFlags.Size = new Size(45, 13);
            this.labelFlags.TabIndex = 311;
            this.labelFlags.Text = "No Info.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(11, 213);
            this.label4.Name = "label4";
            this.label4.Size = new Size(35, 13);
            this.label4.TabIndex = 310;
            this.label4.Text = "Flags:";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(410, 213);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(65, 23);
            this.buttonCancel.TabIndex = 305;
            this.buttonCancel.Text = "Done";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // labelInfo
            // 
            this.labelInfo.AutoSize = true;
            this.labelInfo.Location = new Point(52, 196);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new Size(45, 13);
            this.labelInfo.TabIndex = 303;
            this.labelInfo.Text = "No Info.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(11, 196);
            this.label1.Name = "label1";
            this.label1.Size = new Size(28, 13);
            this.label1.TabIndex = 301;
            this.label1.Text = "Info:";
            // 
            // listBoxSVO
            // 
            this.listBoxSVO.FormattingEnabled = true;
            this.listBoxSVO.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.listBoxSVO.Location = new Point(12, 12);
            this.listBoxSVO.Name = "listBoxSVO";
            this.listBoxSVO.Size = new Size(461, 173);
            this.listBoxSVO.Sorted = true;
            this.listBoxSVO.TabIndex = 300;
            this.listBoxSVO.SelectedIndexChanged += new EventHandler(this.listBoxSVO_SelectedIndexChanged);
            this.listBoxSVO.DoubleClick += new EventHandler(this.listBoxSVO_DoubleClick);
            // 
            // buttonSettings
            // 
            this.buttonSettings.Location = new Point(410, 191);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new Size(65, 23);
            this.buttonSettings.TabIndex = 307;
            this.buttonSettings.Text = "Settings...";
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.Click += new EventHandler(this.buttonSettings_Click);
            // 
            // DialogSVOList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(482, 244);
            this.Controls.Add(this.labelFlags);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.buttonSettings);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBoxSVO);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Name = "DialogSVOList";
            this.Text = "SVObject Full List";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            _exit = 1;
            // Only Done records the selection; closing through the frame keeps the previous
            // lastsel.
            if (listBoxSVO.SelectedItem != null)
                lastsel = listBoxSVO.SelectedItem.ToString();
            this.Close();
        }

        unsafe private void buttonSettings_Click(object sender, EventArgs e)
        {
            if (listBoxSVO.SelectedItem == null) return;

            DialogSVPreferences mdlg = new DialogSVPreferences();
            // With no graphics buffer, the preferences dialog hides its reference checkbox; the
            // area arguments are zero.
            mdlg.ShowDialogP(listBoxSVO.SelectedItem.ToString(), progdir, envdir, envarcdir, null, 0, 0, 0, 0, 0);
            mdlg.Dispose();
        }

        private void listBoxSVO_DoubleClick(object sender, EventArgs e)
        {
            // Enabled reflects whether the selected name has settings, so a double-click on a name
            // without settings does nothing.
            if (buttonSettings.Enabled)
            {
                buttonSettings_Click(sender, e);
            }
        }
    
        /// <summary>
        /// Lists the library's loaders, savers and device readers (mode 0: all; otherwise those
        /// whose flags share a bit with mode), one line a name, reselects lastsel and shows the
        /// dialog.
        /// </summary>
        public unsafe void ShowDialogS(string pdir, string edir, string erdir, string appdir, int mode)
        {
            int i;
            progdir = pdir;
            envdir = edir;
            envarcdir = erdir;
            _flag = mode;
            _exit = 0;
            _svclass = Module1.SV_GetSVClass();
            svoRead = _svclass->Loaders;
            svoWrite = _svclass->Savers;
            svoDevRead = _svclass->DevReaders;
            listBoxSVO.Items.Clear();
            // The three arrays are walked in turn, each up to its null terminator.
            foreach (IntPtr a in new IntPtr[] { (IntPtr)svoRead, (IntPtr)svoWrite, (IntPtr)svoDevRead })
                for (SVObject** o = (SVObject**)a; *o != null; o++)
                {
                    string name = Module1._chartostring((*o)->Name);
                    // With mode 2, for example, only objects whose Flags include bit 2 are listed.
                    // Contains keeps a name that occurs as both loader and saver to a single line.
                    if ((mode == 0 || ((*o)->Flags & mode) != 0) && !listBoxSVO.Items.Contains(name)) listBoxSVO.Items.Add(name);
                }
            _svpnum = listBoxSVO.Items.Count;
            // A missing or stale lastsel gives -1, and the first line is chosen instead when any
            // exist.
            i = (lastsel != null) ? listBoxSVO.FindStringExact(lastsel) : -1;
            if (i < 0 && _svpnum > 0) i = 0;
            // Changing SelectedIndex raises SelectedIndexChanged, which sets
            // buttonSettings.Enabled before the next line reads it; an empty list stays at -1 and
            // raises nothing.
            listBoxSVO.SelectedIndex = i;
            buttonSettings.Enabled = buttonSettings.Enabled && i >= 0;
            this.ShowDialog();
        }

        /// <summary>
        /// Info and flags of the objects of the selected name (a format read and written shows
        /// both); Settings only when one of them has settings.
        /// </summary>
        private unsafe void listBoxSVO_SelectedIndexChanged(object sender, EventArgs e)
        {
            int flags = 0;
            string info = "", cp = null;
            if (listBoxSVO.SelectedItem == null) return;
            string name = listBoxSVO.SelectedItem.ToString();
            foreach (IntPtr a in new IntPtr[] { (IntPtr)svoRead, (IntPtr)svoWrite, (IntPtr)svoDevRead })
                for (SVObject** o = (SVObject**)a; *o != null; o++)
                    if (Module1._chartostring((*o)->Name) == name)
                    {
                        // Flags of same-named objects are OR-ed, so a loader with 1 and a saver
                        // with 2 give 3, shown as "Read Write ".
                        flags |= (*o)->Flags;
                        // Each info is prefixed with a space; the leading one is trimmed below.
                        info += " " + Module1._chartostring((*o)->Info);
                        // When several objects name a pad, the last one found wins.
                        if ((*o)->CPName != null) cp = Module1._chartostring((*o)->CPName);
                    }
            labelInfo.Text = info.Trim();
            // Bits 1, 2 and 4 map to Read, Write and Device; Settings appears whenever a pad name
            // was found.
            labelFlags.Text = (((flags & 1) != 0) ? "Read " : "") + (((flags & 2) != 0) ? "Write " : "") + (((flags & 4) != 0) ? "Device " : "") + ((cp != null) ? "Settings" : "");
            buttonSettings.Enabled = cp != null;
        }

}
}
