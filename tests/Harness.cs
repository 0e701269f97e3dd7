using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SView5.Tests
{
    /// <summary>Starts Main as Program does and reaches its members the way its own handlers do.</summary>
    public sealed class Harness : IDisposable
    {
        public readonly Main Win;
        public readonly string Dir;
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public Harness()
        {
            Dir = Path.Combine(Path.GetTempPath(), "sview5test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            for (int i = Module1.LAYERS - 1; i >= 0; i--) { Module1.SV_SetLayer(i); Module1.SV_ResetHandle(1, 1, 1); }
            Win = new Main();
            Win.Show();
            Application.DoEvents();
        }

        public object Call(string name, params object[] args)
        {
            foreach (MethodInfo m in typeof(Main).GetMethods(All))
                if (m.Name == name && m.GetParameters().Length == args.Length) return m.Invoke(Win, args);
            throw new MissingMethodException(name);
        }

        /// <summary>Runs a menu or button handler.</summary>
        public void Click(string handler) { Call(handler, Win, EventArgs.Empty); Application.DoEvents(); }

        public T Get<T>(string field) { return (T)typeof(Main).GetField(field, All).GetValue(Win); }
        public void Set(string field, object v) { typeof(Main).GetField(field, All).SetValue(Win, v); }

        public string Status { get { return Get<Label>("labelStatus").Text; } }

        /// <summary>Writes a w x h image: red left half, blue right half.</summary>
        public string WriteImage(string name, int w, int h, ImageFormat f)
        {
            string p = Path.Combine(Dir, name);
            using (Bitmap b = new Bitmap(w, h, PixelFormat.Format24bppRgb))
            {
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++) b.SetPixel(x, y, x < w / 2 ? Color.Red : Color.Blue);
                b.Save(p, f);
            }
            return p;
        }

        /// <summary>When a form of the named type opens (a modal dialog or a MessageBox), runs act
        /// on it once, from a timer of the waiting message loop.</summary>
        public void WhenOpen(string typeName, Action<Form> act)
        {
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == typeName && f.Visible) { t.Stop(); act(f); return; }
            };
            t.Start();
        }

        /// <summary>Answers the next area dialog: margins left, top, right, bottom, then OK or Cancel.</summary>
        public static void AnswerArea(int l, int t, int r, int b, bool ok)
        {
            EventHandler idle = null;
            idle = delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!(f is DialogAreaSelect) || !f.Visible) continue;
                    Application.Idle -= idle;
                    string[] names = { "numericUpDownL", "numericUpDownT", "numericUpDownW", "numericUpDownH" };
                    int[] v = { l, t, r, b };
                    for (int i = 0; i < 4; i++) ((NumericUpDown)typeof(DialogAreaSelect).GetField(names[i], All).GetValue(f)).Value = v[i];
                    typeof(DialogAreaSelect).GetMethod(ok ? "buttonOK_Click" : "buttonCancel_Click", All).Invoke(f, new object[] { f, EventArgs.Empty });
                    return;
                }
            };
            Application.Idle += idle;
        }

        /// <summary>Answers the next open or save file dialog with path, as a user types it;
        /// tries again until the dialog has closed.</summary>
        public void AnswerFileDialog(string path)
        {
            Timer t = new Timer();
            Form seen = null;
            int ticks = 0;
            t.Interval = 300;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    // Only the dialog first seen: a later test's dialog is not this call's.
                    if (f.GetType().Name != "DialogForm" || !f.Visible || (seen != null && f != seen)) continue;
                    // Mono's file dialog may hang when answered while it still reads the folder:
                    // it is answered from the second look on.
                    if (seen == null) { seen = f; return; }
                    foreach (Control c in f.Controls)
                        if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = path;
                    foreach (Control c in f.Controls)
                        if (c is Button && (c.Text == "Save" || c.Text == "Open")) ((Button)c).PerformClick();
                    return;
                }
                if (seen != null || ++ticks > 100) t.Stop();
            };
            t.Start();
        }

        /// <summary>Sets a control's property on a dialog by the control's field name.</summary>
        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, All).GetValue(form);
        }

        public unsafe SV_GfxBuffer* Current { get { return Module1.SV_GetGfxBuffer(); } }

        public void Dispose()
        {
            Win.Dispose();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
