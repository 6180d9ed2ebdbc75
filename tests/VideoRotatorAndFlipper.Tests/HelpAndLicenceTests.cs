/*
 * Tests the update check, the weekly check at start, settings saving and the Help menu items
 * against a local product-server process. The ProductServerStandin fixture starts that process
 * once for the whole class. Tests change the server's answer by rewriting its version file, and
 * the class constructor points Settings.Default.ProductServer at it before each test. Menu items
 * are found by name through StringLookup and a recursive search. Modal dialogs are answered by
 * WhenShown timers, which must be started before the click that opens them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using VideoRotatorAndFlipper.Properties;
using Xunit;

namespace VideoRotatorAndFlipper.Tests
{
    /// <summary>
    /// The product server's stand-in (product-server beside the program) on a free loopback
    /// port, serving a version file the tests write.
    /// </summary>
    public sealed class ProductServerStandin : IDisposable
    {
        public readonly string VersionFile = Path.Combine(TestApp.Home, "version.txt");
        public readonly string Address;
        private readonly Process process;

        /// <summary>
        /// Port 0 is passed to the script, and the port it prints as its first output line forms
        /// the address, so the constructor waits until the server reports it.
        /// </summary>
        public ProductServerStandin()
        {
            TestApp.Init();
            File.WriteAllText(VersionFile, "version=0.1\n");
            ProcessStartInfo info = new ProcessStartInfo("python3", "\"" + Path.Combine(TestApp.BinDir, "product-server") + "\" \"" + VersionFile + "\" 0");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            process = Process.Start(info);
            Address = "http://127.0.0.1:" + process.StandardOutput.ReadLine() + "/";
        }

        public void Dispose()
        {
            // The server process is killed when the class's tests are done.
            process.Kill();
            process.Dispose();
        }
    }

    public class HelpAndLicenceTests : IClassFixture<ProductServerStandin>
    {
        private readonly ProductServerStandin server;
        /// <summary>
        /// The program's own assembly version is the base for the versions the server is made to
        /// report.
        /// </summary>
        private static readonly Version Own = typeof(frmMain).Assembly.GetName().Version;

        public HelpAndLicenceTests(ProductServerStandin server)
        {
            this.server = server;
            // xUnit creates the class anew for each test, so every test starts pointed at the
            // fixture's server, even after the unreachable-port test changes the setting.
            Settings.Default.ProductServer = server.Address;
        }

        [Fact]
        public void UpdateCheckSaysNewerOnlyForAHigherServerVersion()
        {
            Version latest;
            // Major + 1 is higher than the own version whatever its minor part, so the answer is
            // NewerVersion with that version returned. An equal or lower version gives
            // LatestVersion.
            File.WriteAllText(server.VersionFile, "version=" + new Version(Own.Major + 1, 0) + "\nprice=$19.95\n");
            Assert.Equal(UpdateCheckResult.NewerVersion, UpdateHelper.CheckVersion(out latest));
            Assert.Equal(new Version(Own.Major + 1, 0), latest);
            File.WriteAllText(server.VersionFile, "version=" + Own + "\n");
            Assert.Equal(UpdateCheckResult.LatestVersion, UpdateHelper.CheckVersion(out latest));
            File.WriteAllText(server.VersionFile, "version=0.1\n");
            Assert.Equal(UpdateCheckResult.LatestVersion, UpdateHelper.CheckVersion(out latest));

            // Binding port 0 and then stopping gives a port nothing listens on, so the check
            // cannot connect.
            TcpListener closed = new TcpListener(System.Net.IPAddress.Loopback, 0);
            closed.Start();
            int port = ((System.Net.IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            Settings.Default.ProductServer = "http://127.0.0.1:" + port + "/";
            Assert.Equal(UpdateCheckResult.ServerUnreachable, UpdateHelper.CheckVersion(out latest));
        }

        [Fact]
        public void WeeklyCheckAtStartAsksTheServerOnlyAWeekAfterTheLastCheck()
        {
            File.WriteAllText(server.VersionFile, "version=0.1\n");
            Settings.Default.CheckWeek = true;
            // Eight days since the last check is over a week, so showing the main form must ask
            // the server, while six days below must not.
            Settings.Default.LastUpdateCheck = DateTime.Now.AddDays(-8);
            try
            {
                File.Delete(TestApp.StandinLog);
                ShowAndClose(form => { });
                Assert.Contains("product-server GET /version.txt", File.ReadAllText(TestApp.StandinLog));
                // Reload reads the saved values back, which shows the new check time was saved and
                // not only set in memory.
                Settings.Default.Reload();
                Assert.True(DateTime.Now - Settings.Default.LastUpdateCheck < TimeSpan.FromMinutes(1));

                Settings.Default.LastUpdateCheck = DateTime.Now.AddDays(-6);
                File.Delete(TestApp.StandinLog);
                ShowAndClose(form => { });
                // No log file at all means no request was made.
                Assert.False(File.Exists(TestApp.StandinLog));
            }
            finally
            {
                Settings.Default.CheckWeek = false;
                Settings.Default.Save();
            }
        }

        [Fact]
        public void TheServerSettingKeepsItsDefaultThroughASave()
        {
            // From no saved settings: a setting at its default, never read, through a save.
            foreach (string file in Directory.GetFiles(Path.Combine(TestApp.Home, "data"), "user.config", SearchOption.AllDirectories))
                File.Delete(file);
            Settings settings = new Settings();
            settings.Price = string.Empty;
            settings.Save();
            // A fresh Settings with only Price changed is saved, and ProductServer must still read
            // its default afterwards.
            Assert.Equal("http://localhost:8750/", new Settings().ProductServer);
        }

        [Fact]
        public void WebsiteItemOpensTheProgramsPageInTheBrowser()
        {
            File.Delete(TestApp.StandinLog);
            ShowAndClose(form => MenuItem(form, 26194).PerformClick());
            // The browser stand-in is started without waiting for it.
            for (int i = 0; i < 50 && !File.Exists(TestApp.StandinLog); i++) System.Threading.Thread.Sleep(100);
            Assert.Contains("xdg-open " + LinkResources.ProductLink + "\n", File.ReadAllText(TestApp.StandinLog));
        }

        [Fact]
        public void AboutItemShowsTheVersionAndTheTrialWhileUnlicensed()
        {
            string version = null, licence = null;
            ShowAndClose(form =>
            {
                WhenShown<frmAbout>(about => { version = about.lblVersion.Text; licence = about.lblLicence.Text; about.Close(); });
                // WhenShown is started before the click because the dialog is modal, and
                // PerformClick returns only after it closes.
                MenuItem(form, 26253).PerformClick();
            });
            Assert.Contains(Own.ToString(), version);
            Assert.Equal(Translator.GetString("TrialVersion"), licence);
        }

        [Fact]
        public void PurchaseOffersTheLicenceItemWhoseKeyTheServerRefuses()
        {
            string result = null;
            try
            {
                ShowAndClose(form =>
                {
                    ToolStripItem licenceItem = MenuItem(form, 26033);
                    // The licence item stays hidden until the purchase dialog's have-key button is
                    // pressed.
                    Assert.False(licenceItem.Available);
                    WhenShown<frmPurchase>(purchase => purchase.btnHaveKey.PerformClick());
                    MenuItem(form, 26570).PerformClick();
                    Assert.True(licenceItem.Available);

                    WhenShown<frmAdeia>(licence =>
                    {
                        licence.txtKey.Text = "ABCD-1234-EFGH";
                        licence.btnRegister.PerformClick();
                        result = licence.lblResult.Text;
                        licence.Close();
                    });
                    // The server refuses the key, so the result label shows Licence_Refused and
                    // the title keeps the trial suffix.
                    licenceItem.PerformClick();
                    Assert.Equal(AppInfo.AppName + " - TRIAL VERSION", form.Text);
                });
            }
            finally
            {
                // frmPurchase.RenMove is static, so it is reset here for later tests.
                frmPurchase.RenMove = false;
            }
            Assert.Equal(Translator.GetString("Licence_Refused"), result);
            Assert.Equal(string.Empty, frmAbout.LDT);
        }

        private static void ShowAndClose(Action<frmMain> use)
        {
            frmMain form = TestApp.ShowMain();
            try
            {
                use(form);
            }
            finally
            {
                form.Close();
                form.Dispose();
            }
        }

        private static ToolStripItem MenuItem(frmMain form, int id)
        {
            // The menu strip and each item are looked up by the names StringLookup returns for
            // numeric ids.
            MenuStrip menu = (MenuStrip)form.Controls[StringLookup.GetString(21612)];
            return Find(menu.Items, StringLookup.GetString(id));
        }

        // Mono's ToolStripItemCollection.Find does not look into drop-downs.
        private static ToolStripItem Find(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                // The search is depth-first: an item's own name is checked before its drop-down,
                // and the first match is returned. It gives null when no item at any depth has the
                // name.
                ToolStripItem found = item.Name == name ? item : item is ToolStripMenuItem ? Find(((ToolStripMenuItem)item).DropDownItems, name) : null;
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// Acts on the modal dialog of type T once it shows (looked for during 5 s).
        /// </summary>
        private static void WhenShown<T>(Action<T> act) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            int ticks = 0;
            timer.Tick += delegate
            {
                T shown = Application.OpenForms.OfType<T>().FirstOrDefault();
                // The timer polls up to 100 ticks of 50 ms, about 5 s. It is disposed once the
                // form is found or time runs out, and act runs only if the form was found.
                if (shown == null && ++ticks < 100) return;
                timer.Dispose();
                if (shown != null) act(shown);
            };
            timer.Start();
        }
    }
}
