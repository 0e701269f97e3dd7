/*
 * Covers the help menu: the quiet registration check, the version check and the donation link. The
 * version check reads a local file through update_url, and the link goes to a shell script placed
 * first on PATH, so no network or desktop program is needed. The registration file is deleted
 * before and after the test so progdir ends as it began.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SView5.Tests
{
    public class HelpTests
    {
        [Fact]
        public void QuietCheckStaysUnregisteredWithoutAndWithAStoredCode()
        {
            using (Harness h = new Harness())
            {
                // Removing the code file makes the check start without a stored code; _check_ok
                // then stays 0 and the unregister button shows.
                string reg = About.RegFile(h.Get<string>("progdir"));
                File.Delete(reg);
                About ab = new About();
                ab.AboutMenu(h.Get<string>("progdir"), "5.0", "13", "12", "2013");
                Assert.Equal(0, ab._check_ok);
                Assert.True(h.Get<Button>("buttonUnReg").Visible);

                // The registration dialog stores a pasted code; the check still refuses it.
                h.WhenOpen("DialogRegCode", f =>
                {
                    Harness.Field<TextBox>(f, "codeBox").Text = "ABCD-1234";
                    Harness.Field<Button>(f, "buttonOK").PerformClick();
                });
                h.Click("registrationToolStripMenuItem_Click");
                // The dialog stored the pasted text as it was, yet a second check still leaves
                // _check_ok at 0.
                Assert.Equal("ABCD-1234", File.ReadAllText(reg));
                ab.AboutMenu(h.Get<string>("progdir"), "5.0", "13", "12", "2013");
                Assert.Equal(0, ab._check_ok);
                File.Delete(reg);
            }
        }

        [Fact]
        public void UpdateCheckTellsNewerNotNewerAndUnreachable()
        {
            using (Harness h = new Harness())
            {
                string vf = Path.Combine(h.Dir, "version.txt");
                // A file URI makes the check read a local file: 5.1 counts as newer, 5.0 as
                // current, and a missing file as unreachable.
                h.Set("update_url", new Uri(vf).AbsoluteUri);
                string[] expect = { "A newer version", "newest version", "could not be checked" };
                string[] files = { "5.1", "5.0", null };
                for (int i = 0; i < 3; i++)
                {
                    if (files[i] != null) File.WriteAllText(vf, files[i] + "\n"); else File.Delete(vf);
                    // CheckVersionThreadProc runs directly on the test thread, so a timer closes
                    // its message box while the call waits.
                    h.WhenOpen("MessageBoxForm", f => f.Close());
                    h.Call("CheckVersionThreadProc");
                    Assert.Contains(expect[i], h.Get<string>("versionText"));
                }
            }
        }

        [Fact]
        public void WebLinkHandsItsFullAddressToTheDesktopOpener()
        {
            using (Harness h = new Harness())
            {
                // A stand-in opener first on PATH writes the address it is given.
                string log = Path.Combine(h.Dir, "opened.txt"), path = Environment.GetEnvironmentVariable("PATH");
                string opener = Path.Combine(h.Dir, "xdg-open");
                // The script writes a .part file and renames it, so the polling loop sees the log
                // only when it is complete.
                File.WriteAllText(opener, "#!/bin/sh\necho \"$@\" > " + log + ".part && mv " + log + ".part " + log + "\n");
                System.Diagnostics.Process.Start("chmod", "+x " + opener).WaitForExit();
                // Putting the folder first makes this script the xdg-open that is found; finally
                // restores PATH for later tests.
                Environment.SetEnvironmentVariable("PATH", h.Dir + ":" + path);
                try
                {
                    h.Click("buttonPayPal_Click");
                    // Polls for up to 50 x 100 ms = 5 seconds, because the opener runs as a
                    // separate process.
                    for (int i = 0; i < 50 && !File.Exists(log); i++) System.Threading.Thread.Sleep(100);
                    Assert.Equal("https://www.paypal.com/cgi-bin/webscr?cmd=_donations&business=author@mail.example"
                        + "&item_name=Sample_Author&item_number=SView5&amount=7%2e00&currency_code=EUR\n", File.ReadAllText(log));
                }
                finally { Environment.SetEnvironmentVariable("PATH", path); }
            }
        }
    }
}
