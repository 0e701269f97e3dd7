/*
 * Tests the settings and saver dialogs by driving the program's modal forms from a timer-based
 * script while the test thread sits inside the modal call that opened them. Each test builds a
 * Harness, points the user and global settings directories at fresh folders with Env, and queues
 * dialog steps before clicking the handler that opens the first dialog. Results are taken from
 * captured control text, saved settings files, SV_GetCPValue or the harness's status and fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static SView5.Tests.Script;

namespace SView5.Tests
{
    /// <summary>Drives modal dialogs: each step waits until a dialog of its type is on top, then acts
    /// on it (posted, so a nested dialog it opens gets its own turn).</summary>
    sealed class Script : IDisposable
    {
        /// <summary>
        /// Steps run strictly in queue order; each pairs a form class name with the action to
        /// perform on it.
        /// </summary>
        readonly Queue<Tuple<string, Action<Form>>> steps = new Queue<Tuple<string, Action<Form>>>();
        /// <summary>
        /// Ticks keep arriving on the UI thread while a modal dialog runs its own message loop,
        /// which is what lets the script act during ShowDialog.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 50 };
        /// <summary>
        /// Restarted whenever a step fires or a form is force-closed, so the 15 second limit counts
        /// idle time since the last progress.
        /// </summary>
        readonly Stopwatch wait = Stopwatch.StartNew();

        public Script() { timer.Tick += Tick; timer.Start(); }

        public Script On(string type, Action<Form> a) { steps.Enqueue(Tuple.Create(type, a)); return this; }

        /// <summary>
        /// The last entry in OpenForms is treated as the top dialog; a step fires only when that
        /// form is visible and its class name equals the head step's type.
        /// </summary>
        void Tick(object s, EventArgs e)
        {
            if (Application.OpenForms.Count == 0) return;
            Form top = Application.OpenForms[Application.OpenForms.Count - 1];
            if (steps.Count > 0 && top.Visible && top.GetType().Name == steps.Peek().Item1)
            {
                Action<Form> a = steps.Dequeue().Item2;
                wait.Restart();
                // Posting the action lets this tick return first, so if the action opens another
                // modal dialog, later ticks can still reach it and run the next step.
                top.BeginInvoke((MethodInvoker)delegate { a(top); });
            }
            else if (wait.ElapsedMilliseconds > 15000 && top.Modal) { wait.Restart(); top.Close(); }
        }

        public void Dispose() { timer.Dispose(); }

        /// <summary>
        /// Searches child controls recursively and takes the first match, so a missing name throws
        /// rather than returning null.
        /// </summary>
        public static T C<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }
        public static void Press(Form f, string button) { C<Button>(f, button).PerformClick(); }
        public static void Select(Form f, string list, string item) { C<ListBox>(f, list).SelectedItem = item; }
    }

    public class SettingsTests
    {
        /// <summary>
        /// Creates separate user and global folders under the harness directory, points envdir and
        /// envarcdir at them and reloads the program settings, so no test reads or writes real
        /// settings; returns the user folder.
        /// </summary>
        static string Env(Harness h)
        {
            string u = Path.Combine(h.Dir, "user"), g = Path.Combine(h.Dir, "global");
            Directory.CreateDirectory(u);
            Directory.CreateDirectory(g);
            h.Set("envdir", u);
            h.Set("envarcdir", g);
            h.Call("ReadProgramSettings");
            return u;
        }

        /// <summary>Settings of the chosen saver: Modify sets the number, then a save button.</summary>
        static void SetQuality(Harness h, int v, string save)
        {
            // Steps must be queued before the click, because buttonConfig_Click blocks in the
            // modal preferences dialog until the script closes it.
            using (Script s = new Script())
            {
                // Three steps: select Quality and open its editor, set the slider dialog's number
                // and confirm, then close preferences with the given save button.
                s.On("DialogSVPreferences", f => { Select(f, "listBoxCP", "Quality"); Press(f, "buttonModify"); })
                 .On("DialogCPSlider", f => { C<NumericUpDown>(f, "numericUpDownCont").Value = v; Press(f, "buttonOK"); })
                 .On("DialogSVPreferences", f => Press(f, save));
                h.Get<ComboBox>("comboBoxFormat").Text = "JPEG";
                h.Click("buttonConfig_Click");
            }
        }

        [Fact]
        public void ObjectListShowsSaversAndWhichHaveSettings()
        {
            using (Harness h = new Harness())
            using (Script s = new Script())
            {
                Env(h);
                // bmp starts true and the strings start null, so each assertion fails unless the
                // dialog step actually ran and assigned it.
                bool jpeg = false, bmp = true;
                string flags = null;
                s.On("DialogSVOList", f =>
                {
                    Select(f, "listBoxSVO", "JPEG");
                    jpeg = C<Button>(f, "buttonSettings").Enabled;
                    flags = C<Label>(f, "labelFlags").Text;
                    Select(f, "listBoxSVO", "BMP");
                    bmp = C<Button>(f, "buttonSettings").Enabled;
                    Press(f, "buttonCancel");
                });
                h.Click("sVObjectDefaultsToolStripMenuItem_Click");
                Assert.True(jpeg);
                // The flags label of the selected JPEG saver lists read, write and settings
                // capabilities.
                Assert.Equal("Read Write Settings", flags);
                Assert.False(bmp);
                // The object list stores its last selection, which is BMP because it was selected
                // after JPEG.
                Assert.Equal("BMP", h.Get<string>("svo_lastsel"));
            }
        }

        [Fact]
        public void SaveGlobalThenSaveUserAndTheUserValueWins()
        {
            using (Harness h = new Harness())
            {
                Env(h);
                // buttonUse stores the value in the global folder, as the file check below
                // confirms.
                SetQuality(h, 30, "buttonUse");
                Assert.Equal(30, Module1.SV_GetCPValue("svo_jpeg", "Quality", 0));
                // buttonSave stores 40 in the user folder; the value read back is 40 while the
                // global file still holds 30, so the user value takes precedence.
                SetQuality(h, 40, "buttonSave");
                Assert.Equal(40, Module1.SV_GetCPValue("svo_jpeg", "Quality", 0));
                Assert.Contains("Quality = 30", File.ReadAllText(Path.Combine(h.Dir, "global", "svo_jpeg.cp")));
            }
        }

        [Fact]
        public unsafe void JpegSaverHonoursItsQuality()
        {
            using (Harness h = new Harness())
            {
                string u = Env(h);
                h.Call("LoadFile", h.WriteImage("a.png", 64, 64, ImageFormat.Png));
                // Fills every pixel byte with a varying pattern so the JPEG output size depends
                // strongly on quality, rather than compressing to almost nothing at both settings.
                for (int i = 0; i < h.Current->size; i++) h.Current->data[i] = (byte)(i * 7919 % 251);
                long[] len = new long[2];
                int[] q = { 5, 100 };
                for (int i = 0; i < 2; i++)
                {
                    // Writing the user settings file directly changes the saver's quality without
                    // any dialog; the saver reads it on each save.
                    File.WriteAllText(Path.Combine(u, "svo_jpeg.cp"), "Quality = " + q[i] + "\n");
                    string f = Path.Combine(h.Dir, "q" + i + ".jpg");
                    // A return of 0 means the save succeeded.
                    Assert.Equal(0u, Module1.SV_Save(Module1._stringtochar(f), 0, Module1._stringtochar("JPEG")));
                    len[i] = new FileInfo(f).Length;
                }
                // Quality 100 must produce a file more than twice the size of quality 5.
                Assert.True(len[1] > 2 * len[0]);
            }
        }

        [Fact]
        public unsafe void OperatorListPreviewsAndAppliesByName()
        {
            using (Harness h = new Harness())
            using (Script s = new Script())
            {
                Env(h);
                h.Call("LoadFile", h.WriteImage("a.png", 8, 6, ImageFormat.Png));
                // Supplies the area answer the harness gives when an area is requested, and
                // checking checkBoxArea makes the operator work on that area.
                Harness.AnswerArea(2, 2, 2, 1, true);
                h.Get<CheckBox>("checkBoxArea").Checked = true;
                string bad = null, good = null, info = null;
                s.On("DialogSVPList", f =>
                {
                    // Strip Alpha cannot run on a 24-bit image without alpha, so its preview
                    // status reports the error; Flip X then previews without error.
                    Select(f, "listBoxSVP", "Strip Alpha");
                    bad = C<Label>(f, "labelStatus").Text;
                    Select(f, "listBoxSVP", "Flip X");
                    good = C<Label>(f, "labelStatus").Text;
                    info = C<Label>(f, "labelImageInfo").Text;
                    Press(f, "buttonOK");
                });
                h.Click("operatorFullListToolStripMenuItem_Click");
                Assert.Equal("The image has no alpha channel.", bad);
                Assert.Equal("No Error.", good);
                Assert.StartsWith("4 x 3 x 24 [", info);
                int r, g, bl, r0;
                // After OK, Flip X has been applied to the image, and the pixels checked at (2, 2)
                // and (0, 2) show red 0 with blue 255 and red 255 respectively.
                Module1.GetRGB(h.Current, 2, 2, out r, out g, out bl);
                Module1.GetRGB(h.Current, 0, 2, out r0, out g, out g);
                Assert.Equal(new[] { 0, 255, 255 }, new[] { r, bl, r0 });
            }
        }

        [Fact]
        public void ImageFilterDefaultsListsOperatorsWithoutPreview()
        {
            using (Harness h = new Harness())
            using (Script s = new Script())
            {
                Env(h);
                int n = 0;
                bool preview = true;
                s.On("DialogSVPList", f =>
                {
                    n = C<ListBox>(f, "listBoxSVP").Items.Count;
                    // The defaults dialog reuses the operator list; it passes only if both the
                    // preview picture and the OK button are hidden.
                    preview = C<PictureBox>(f, "pictureBoxPreview").Visible || C<Button>(f, "buttonOK").Visible;
                    Press(f, "buttonCancel");
                });
                h.Click("sVOperatorDefaultsToolStripMenuItem_Click");
                // Every registered operation appears in the list.
                Assert.Equal(Module1.SV_Operations().Count, n);
                Assert.False(preview);
            }
        }

        [Fact]
        public void LanguageSwitchChangesMessagesAndKeepsTheUpdateAddress()
        {
            using (Harness h = new Harness())
            using (Script s = new Script())
            {
                string u = Env(h);
                File.WriteAllText(Path.Combine(u, "sview5.cp"), "Update URL = file:///tmp/v.txt\n");
                // Reloads settings so the update address written to sview5.cp is in force before
                // the language change, letting the last assertion show it survives saving.
                h.Call("ReadProgramSettings");
                s.On("DialogSVPreferences", f => { Select(f, "listBoxCP", "Language"); Press(f, "buttonModify"); })
                 .On("DialogCPListView", f => { Select(f, "listBoxCP", "Deutsch"); Press(f, "buttonOK"); })
                 .On("DialogSVPreferences", f => Press(f, "buttonSave"));
                h.Click("settingsToolStripMenuItem_Click");
                Assert.Equal("DEU", h.Get<ToolStripButton>("toolStripButtonLanguage").Text);
                // After switching to Deutsch the ready message and the error prefix are German,
                // while the error text itself stays English.
                Assert.Equal("Fertig.", h.Status);
                h.Click("blurToolStripMenuItem_Click");
                Assert.Equal("Fehler: No image loaded.", h.Status);
                Assert.Equal("file:///tmp/v.txt", h.Get<string>("update_url"));
            }
        }

        [Fact]
        public void NoSettingsUnknownSaverCancelledEditAndDisable()
        {
            using (Harness h = new Harness())
            {
                // Starts with a user quality of 20 for JPEG so the cancelled edit and the disable
                // can be measured against it.
                string u = Env(h), cp = Path.Combine(u, "svo_jpeg.cp");
                File.WriteAllText(cp, "Quality = 20\n");
                int n = -1;
                bool modify = true, disable = true;
                using (Script s = new Script())
                {
                    s.On("DialogSVPreferences", f =>
                    {
                        n = C<ListBox>(f, "listBoxCP").Items.Count;
                        modify = C<Button>(f, "buttonModify").Enabled;
                        disable = C<Button>(f, "buttonDisable").Enabled;
                        Press(f, "buttonCancel");
                    });
                    h.Get<ComboBox>("comboBoxFormat").Text = "BMP";
                    h.Click("buttonConfig_Click");
                }
                // BMP has no settings, so its preferences list is empty and both Modify and
                // Disable stay disabled.
                Assert.Equal(0, n);
                Assert.False(modify || disable);
                h.Get<ComboBox>("comboBoxFormat").Text = "XYZ";
                h.Click("buttonConfig_Click");
                // An unknown format name opens no dialog; only the status reports the error.
                Assert.Equal("Error: Unknown saver.", h.Status);
                using (Script s = new Script())
                {
                    s.On("DialogSVPreferences", f => { Select(f, "listBoxCP", "Quality"); Press(f, "buttonModify"); })
                     .On("DialogCPSlider", f => { C<NumericUpDown>(f, "numericUpDownCont").Value = 50; Press(f, "buttonCancel"); })
                     .On("DialogSVPreferences", f => Press(f, "buttonSave"));
                    h.Get<ComboBox>("comboBoxFormat").Text = "JPEG";
                    h.Click("buttonConfig_Click");
                }
                // Cancelling the slider discards 50, so saving preferences afterwards keeps 20.
                Assert.Equal(20, Module1.SV_GetCPValue("svo_jpeg", "Quality", 0));
                using (Script s = new Script())
                {
                    // Both buttons are pressed in one step because Disable opens no dialog of its
                    // own.
                    s.On("DialogSVPreferences", f => { Select(f, "listBoxCP", "Quality"); Press(f, "buttonDisable"); Press(f, "buttonSave"); });
                    h.Click("buttonConfig_Click");
                }
                // Disabling Quality and saving deletes the user file, and the value falls back to
                // 90.
                Assert.Equal(90, Module1.SV_GetCPValue("svo_jpeg", "Quality", 0));
                Assert.False(File.Exists(cp));
            }
        }

        [Fact]
        public unsafe void ColourPickShowsThePixelOfAPaletteImage()
        {
            using (Harness h = new Harness())
            using (Script s = new Script())
            {
                // A 4 by 2, 8-bit buffer; pixel (1, 0) holds index 5, which is also the
                // transparent index, and the palette byte set here is what gives index 5 the
                // colour 255, 0, 0 asserted below.
                SV_GfxBuffer* b = Module1.SV_AllocGfxBuffer(4, 2, 8);
                b->palette[20] = 255;
                b->data[1] = 5;
                b->img_channels = 1;
                b->transcolor = 5;
                string[] t = null;
                s.On("DialogCPColor", f =>
                {
                    PictureBox p = C<PictureBox>(f, "pictureBoxPreview");
                    // OnMouseDown is protected, so reflection raises it directly; x at three
                    // eighths of the width falls in the second of four columns, and y = 1 stays in
                    // row 0, giving pixel (1, 0).
                    typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(p, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.Width * 3 / 8, 1, 0) });
                    t = Array.ConvertAll(new[] { "labelPixel", "labelColorIndex", "labelColorRGB", "labelTransparency" }, n => C<Label>(f, n).Text);
                    Press(f, "buttonOK");
                });
                DialogCPColor d = new DialogCPColor();
                d.ShowDialogP(b, h.Dir, h.Dir);
                Assert.Equal(new[] { "1, 0 (4, 2)", "5 (0..255)", "255, 0, 0 (#FF, #00, #00)", "0 (0..255)" }, t);
                // _exit is 0 after closing with OK.
                Assert.Equal(0, d._exit);
                d.Dispose();
                Module1.SV_FreeGfxBuffer(b);
            }
        }
    }
}
