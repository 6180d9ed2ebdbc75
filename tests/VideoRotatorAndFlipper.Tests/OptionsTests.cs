/*
 * Checks that option toggles, the when-finished choice, the ffmpeg build choice, window bounds and
 * the interface language survive a restart of the main window. Changes go through the menu and the
 * frmOptions dialog. Then the form is closed, Settings.Default.Reload discards in-memory values,
 * and a new form or the reloaded settings are compared with the expected state. The helpers search
 * menus and control trees recursively.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VideoRotatorAndFlipper.Properties;
using Xunit;

namespace VideoRotatorAndFlipper.Tests
{
    public class OptionsTests
    {
        /// <summary>
        /// Takes the form's first MenuStrip and searches it by the item Name that StringLookup
        /// returns for the id.
        /// </summary>
        private static ToolStripMenuItem MenuItem(frmMain form, int id)
        {
            MenuStrip menu = form.Controls.OfType<MenuStrip>().First();
            return MenuItem(menu.Items, StringLookup.GetString(id));
        }

        // Mono's ToolStripItemCollection.Find does not look into drop-downs.
        private static ToolStripMenuItem MenuItem(ToolStripItemCollection items, string name)
        {
            // Depth-first: each item is checked, then its drop-down, before the next sibling.
            // Separators and other non-menu items are skipped, and null means nothing matched.
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                ToolStripMenuItem found = item.Name == name ? item : MenuItem(item.DropDownItems, name);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// Searches depth-first over the whole control tree and matches both type and Text, so a
        /// dialog check box can be found by the caption its menu item shows.
        /// </summary>
        private static T Find<T>(Control parent, string text) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T && c.Text == text) return (T)c;
                T found = Find<T>(c, text);
                if (found != null) return found;
            }
            return null;
        }

        [Fact]
        public void OptionsWhenFinishedFFMpegAndWindowAreKeptAfterRestart()
        {
            File.Delete(TestApp.StandinLog);
            int whenFinishedBefore = Settings.Default.WhenFinishedIndex;
            int ffmpegBefore = Settings.Default.FFMPEG64Bit;
            frmMain form = TestApp.ShowMain();
            bool[] before;
            try
            {
                ToolStripMenuItem[] items = form.OptionMenuItems;
                before = items.Select(i => i.Checked).ToArray();
                // Copy EXIF, Keep Creation Date and Keep Last-Modified Date from the menu; the rest
                // (Prevent Sleep among them) through the Options dialog.
                for (int i = 0; i < 3; i++) items[i].PerformClick();
                MenuItem(form, 24670).DropDownItems[4].PerformClick();

                frmOptions options = new frmOptions();
                options.Show();
                // Inverts each remaining option through the dialog check box whose text matches
                // the menu item.
                for (int i = 3; i < items.Length; i++)
                {
                    CheckBox check = Find<CheckBox>(options, items[i].Text);
                    check.Checked = !check.Checked;
                }
                // This choice is expected to come back as 2 after the reload.
                Find<RadioButton>(options, Translator.GetString("32-bit")).Checked = true;
                options.AcceptButton.PerformClick();
                options.Close();

                // Every menu item must end up inverted, whether it was changed from the menu or
                // from the dialog.
                Assert.Equal(before.Select(b => !b), items.Select(i => i.Checked));
                form.SetBounds(60, 70, 900, 640);
                // Pump lets the new bounds be processed before the form is closed.
                TestApp.Pump();
            }
            finally
            {
                form.Close();
                form.Dispose();
            }

            Settings.Default.Reload();
            Assert.Equal(2, Settings.Default.FFMPEG64Bit);
            Assert.Equal(4, Settings.Default.WhenFinishedIndex);
            // Index 5 is Prevent Sleep. Turning it on is expected to run systemd-inhibit, which
            // appears in the log.
            Assert.Equal(!before[5], Settings.Default.PreventSleep);
            if (!before[5])
                Assert.Contains("systemd-inhibit --what=sleep", File.ReadAllText(TestApp.StandinLog));

            form = TestApp.ShowMain();
            try
            {
                Assert.Equal(before.Select(b => !b), form.OptionMenuItems.Select(i => i.Checked));
                Assert.True(((ToolStripMenuItem)MenuItem(form, 24670).DropDownItems[4]).Checked);
                Assert.Equal(new Rectangle(60, 70, 900, 640), form.Bounds);

                // Put back what the other tests start from.
                for (int i = 0; i < before.Length; i++) form.OptionMenuItems[i].PerformClick();
                Settings.Default.WhenFinishedIndex = whenFinishedBefore;
                Settings.Default.FFMPEG64Bit = ffmpegBefore;
            }
            finally
            {
                form.Close();
                form.Dispose();
            }
        }

        [Fact]
        public void AutomaticFFMpegChoiceStaysAutomaticAfterRestart()
        {
            Settings.Default.FFMPEG64Bit = 0;
            Settings.Default.Save();
            frmMain form = TestApp.ShowMain();
            form.Close();
            form.Dispose();

            Settings.Default.Reload();
            // Closing must not replace the automatic value 0 with a concrete choice.
            Assert.Equal(0, Settings.Default.FFMPEG64Bit);
        }

        [Fact]
        public void GermanGivesGermanTitleMenusAndOptionsDialog()
        {
            Settings.Default.Language = "de";
            frmLanguage.SetLanguage();
            frmMain form = TestApp.ShowMain();
            try
            {
                Assert.Equal(AppInfo.AppName + " - TESTVERSION", form.Text);
                Assert.Equal("&Optionen", MenuItem(form, 24570).Text);
                // Language items carry their culture code in Tag, and the German one must be
                // checked.
                ToolStripItem german = MenuItem(form, 25819).DropDownItems.Cast<ToolStripItem>().Single(i => (string)i.Tag == "de");
                Assert.True(((ToolStripMenuItem)german).Checked);
                using (frmOptions options = new frmOptions())
                {
                    Assert.Equal("Optionen", options.Text);
                }
            }
            finally
            {
                form.Close();
                form.Dispose();
                // English is restored and saved so that later tests see English text.
                Settings.Default.Language = "en";
                frmLanguage.SetLanguage();
                Settings.Default.Save();
            }
        }
    }
}
