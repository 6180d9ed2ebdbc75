/*
 * Checks start-up behaviour. With no file, the window shows the trial title and the drop prompt,
 * hides the menu and toolbar, and stores its size when closed. With -itemid, the program opens a
 * support address and exits with code 0.
 */
using System.IO;
using System.Windows.Forms;
using VideoRotatorAndFlipper.Properties;
using Xunit;

namespace VideoRotatorAndFlipper.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTrialTitleAndPromptAndSavesSettingsOnClose()
        {
            frmMain form = OpenVideoTests.StartWith(null);
            try
            {
                Assert.Equal(AppInfo.AppName + " - TRIAL VERSION", form.Text);
                Assert.True(form.Controls[StringLookup.GetString(23715)].Visible);
                Assert.True(form.Controls[StringLookup.GetString(23597)].Visible);
                Assert.False(form.Controls[StringLookup.GetString(15296)].Visible);
                // The prompt offers only what the empty window has: no menu or toolbar, a drop.
                Assert.False(OpenVideoTests.Field<Control>(form, "menuMain").Visible || OpenVideoTests.Field<Control>(form, "mainToolStrip").Visible);
                Assert.True(form.AllowDrop);
                Assert.Equal("Drop a video here to load it", Resources.frmmain_loadavideo);
                form.SetBounds(40, 50, 820, 610);
                // Pump processes the new bounds before closing, and Reload then reads back what
                // was stored.
                TestApp.Pump();
            }
            finally
            {
                form.Close();
                form.Dispose();
            }
            Settings.Default.Reload();
            Assert.Equal(820, Settings.Default.Width);
            Assert.Equal(610, Settings.Default.Height);
        }

        [Fact]
        public void ItemIdOpensSupportPageWithEncodedEmailAndExits()
        {
            string log = TestApp.StandinLog;
            File.Delete(log);
            using (var p = TestApp.RunProgram("-itemid=42"))
            {
                Assert.True(p.WaitForExit(30000));
                Assert.Equal(0, p.ExitCode);
            }
            // The browser stand-in is started without waiting for it.
            for (int i = 0; i < 50 && !File.Exists(log); i++) System.Threading.Thread.Sleep(100);
            // ContactEmail is read after ReadRawText. UrlEncode writes '@' as %40, so finding %40
            // shows the address was encoded rather than passed raw.
            AppInfo.ReadRawText();
            Assert.Contains("/support/?code=" + System.Web.HttpUtility.UrlEncode(AppInfo.ContactEmail), File.ReadAllText(log));
            Assert.Contains("%40", File.ReadAllText(log));
        }
    }
}
