/*
 * Drives the main window through button clicks and reflection to check opening clips, the rotated
 * and flipped preview, the batch queue, saved modes and recent files, the rotate message, and time
 * text. StartWith resets the shared Settings.Default values and sets AppInfo.Args before
 * TestApp.ShowMain, so each window starts from a known state. Field and Call reach private
 * controls and handlers by name, and Drop passes a file list to the form's drag-drop handler.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using App.Localization;
using VideoRotatorAndFlipper.Properties;
using Xunit;

namespace VideoRotatorAndFlipper.Tests
{
    public class OpenVideoTests
    {
        /// <summary>
        /// Looks the field up on the runtime type, public or not. A misspelled name makes GetField
        /// return null, so the call fails with a NullReferenceException rather than an assertion.
        /// </summary>
        internal static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// DeclaredOnly keeps the search to methods the form's own class declares, and the argument
        /// count separates overloads. Drop's two arguments therefore pick a (sender, e) handler,
        /// not the inherited one-argument Control.OnDragDrop. With several matches, Array.Find
        /// takes the first.
        /// </summary>
        internal static void Call(object o, string name, params object[] args)
        {
            MethodInfo method = Array.Find(o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly),
                m => m.Name == name && m.GetParameters().Length == args.Length);
            method.Invoke(o, args);
        }

        internal static frmMain StartWith(string path, bool savedModes = false)
        {
            Settings.Default.MsgPressRotateButton = false;
            // Unless the caller wants the saved modes, rotation and flip start at 0, so a mode
            // chosen in one test does not leak into the next through the shared settings.
            if (!savedModes)
            {
                Settings.Default.RotateMode = 0;
                Settings.Default.FlipMode = 0;
            }
            AppInfo.Args = path == null ? new string[0] : new[] { path };
            return TestApp.ShowMain();
        }

        internal static void Drop(frmMain form, string path)
        {
            // A FileDrop holds a string array, as a drop from a file manager would. Keys and
            // coordinates are zero, and Copy is both allowed and chosen.
            DataObject data = new DataObject(DataFormats.FileDrop, new[] { path });
            Call(form, "OnDragDrop", form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        [Fact]
        public void OpenRotateFlipAndStepThroughTheQueue()
        {
            string first = TestApp.MakeClip("open-a.mp4");
            string second = TestApp.MakeClip("open-b.mp4", 2, 160, 120);
            frmMain form = StartWith(first);
            try
            {
                PictureBox original = Field<PictureBox>(form, "originalPreview");
                PictureBox converted = Field<PictureBox>(form, "convertedPreview");
                Assert.Equal(first, form.Filepath);
                Assert.True(original.Visible);
                Assert.True(original.Image.Width > original.Image.Height);
                Assert.Contains("00:00:03.000", Field<ToolStripStatusLabel>(form, "timeInfoLabel").Text);

                Field<ToolStripButton>(form, "rotateRightButton").PerformClick();
                Field<ToolStripButton>(form, "flipHorizontalButton").PerformClick();
                Assert.Equal(frmMain.RotationMode.RotRight90, form.CurrentRotationMode);
                Assert.Equal(frmMain.FlipMode.FlipHorizontally, form.CurrentFlipMode);
                // Rotate right plus a horizontal flip equals RotateFlipType.Rotate90FlipX, so the
                // expected image is the original turned locally. Comparing the size checks the
                // turn, since width and height swap, and the two off-center pixels check the
                // mirroring.
                Bitmap expected = (Bitmap)original.Image.Clone();
                expected.RotateFlip(RotateFlipType.Rotate90FlipX);
                Bitmap shown = (Bitmap)converted.Image;
                Assert.Equal(expected.Size, shown.Size);
                Assert.Equal(expected.GetPixel(5, 5), shown.GetPixel(5, 5));
                Assert.Equal(expected.GetPixel(shown.Width - 5, shown.Height / 3), shown.GetPixel(shown.Width - 5, shown.Height / 3));
                Assert.Contains("transpose=1", FFMpegConverter.ExtraArgs);
                Assert.Contains("hflip", FFMpegConverter.ExtraArgs);

                // Dropping adds a second queue row and makes it current. Its modes are then set to
                // none so that they differ from the first row's.
                Drop(form, second);
                Field<ToolStripButton>(form, "btnRotateNone").PerformClick();
                Field<ToolStripButton>(form, "btnFlipNone").PerformClick();
                DataTable queue = Field<DataTable>(form, "batchTable");
                Assert.Equal(2, queue.Rows.Count);
                Assert.Equal(second, form.Filepath);

                // Going back restores the first row's own rotation and flip, so modes are kept per
                // row. Moving between rows leaves the row count unchanged.
                Field<ToolStripButton>(form, "tsbPrevious").PerformClick();
                Assert.Equal(first, form.Filepath);
                Assert.Equal(2, queue.Rows.Count);
                Assert.Equal(frmMain.RotationMode.RotRight90, form.CurrentRotationMode);
                Assert.Equal(frmMain.FlipMode.FlipHorizontally, form.CurrentFlipMode);

                Field<ToolStripButton>(form, "tsbNext").PerformClick();
                Assert.Equal(second, form.Filepath);
                Assert.Equal(frmMain.RotationMode.RotNone, form.CurrentRotationMode);

                Field<ToolStripButton>(form, "tsbClear").PerformClick();
                Assert.Equal(string.Empty, form.Filepath);
                Assert.Equal(0, queue.Rows.Count);
                Assert.False(original.Visible);
            }
            finally
            {
                form.Close();
                form.Dispose();
            }
        }

        [Fact]
        public void RecentFileAndModesComeBackAfterRestartAndMissingPathOpensNothing()
        {
            string clip = TestApp.MakeClip("recent.mp4");
            frmMain form = StartWith(clip);
            // The restart below can find Rot180 only if it has been written to the settings by the
            // time this form closes.
            Field<ToolStripButton>(form, "rotate180Button").PerformClick();
            form.Close();
            form.Dispose();

            // Reload drops the in-memory values and reads the stored ones, so the next window sees
            // only what was persisted.
            Settings.Default.Reload();
            // With savedModes set, the stored modes are kept. A path that does not exist must
            // leave the window empty while the recent list still offers the earlier clip.
            form = StartWith("/no/such/video.mp4", true);
            try
            {
                Assert.Equal(string.Empty, form.Filepath);
                Assert.Equal(frmMain.RotationMode.Rot180, form.CurrentRotationMode);
                ToolStripItem item = form.tsdbOpen.DropDownItems[0];
                Assert.Equal(clip, item.Text);
                item.PerformClick();
                Assert.Equal(clip, form.Filepath);
            }
            finally
            {
                form.Close();
                form.Dispose();
            }
        }

        [Fact]
        public void RotateMessageShowsUntilDoNotShowAgainIsChecked()
        {
            frmMain form = StartWith(TestApp.MakeClip("message.mp4"));
            Settings.Default.MsgPressRotateButton = true;
            bool shown = false;
            // A Windows Forms timer ticks on the UI thread, so it can run while the click below
            // waits in the message dialog. It ticks the dialog's check box and sets DialogResult,
            // which closes a form that is shown modally.
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    frmMsgCheckBox msg = open as frmMsgCheckBox;
                    if (msg == null) continue;
                    shown = true;
                    msg.chkDoNotShowAgain.Checked = true;
                    msg.DialogResult = DialogResult.OK;
                    break;
                }
            };
            answer.Start();
            try
            {
                Field<ToolStripButton>(form, "rotateLeftButton").PerformClick();
                Assert.True(shown);
                Assert.False(Settings.Default.MsgPressRotateButton);
                Assert.Equal(frmMain.RotationMode.RotLeft90, form.CurrentRotationMode);
            }
            finally
            {
                answer.Dispose();
                form.Close();
                form.Dispose();
            }
        }

        [Fact]
        public void RecentListPutsTheLatestFirstWithoutRepeatsAndKeepsThirteen()
        {
            frmMain form = StartWith(null);
            try
            {
                Settings.Default.OpenRecent = "";
                for (int i = 0; i < 15; i++) RecentFilesMenu.AddRecentFile("/videos/" + i + ".mp4");
                // After fifteen adds the list is capped at thirteen with 14 newest. Re-adding 5
                // moves it to the top instead of adding a copy, which leaves 14 second and the
                // count still 13.
                RecentFilesMenu.AddRecentFile("/videos/5.mp4");
                Assert.Equal(13, form.tsdbOpen.DropDownItems.Count);
                Assert.Equal("/videos/5.mp4", form.tsdbOpen.DropDownItems[0].Text);
                Assert.Equal("/videos/14.mp4", form.tsdbOpen.DropDownItems[1].Text);
                // The stored setting ends each path with "*\r\n", so splitting on that separator
                // counts the entries.
                Assert.Equal(13, Settings.Default.OpenRecent.Split(new[] { "*\r\n" }, StringSplitOptions.RemoveEmptyEntries).Length);
            }
            finally
            {
                form.Close();
                form.Dispose();
            }
        }

        [Fact]
        public void TimeTextAndMillisecondsConvertBothWays()
        {
            // 83456 ms is 1 min, 23 s and 456 ms. Twenty-six hours shows that hours are not
            // wrapped at a day.
            Assert.Equal("00:01:23.456", TimeUpDownControl.MsecsToString(83456));
            Assert.Equal("26:00:00.000", TimeUpDownControl.MsecsToString(26 * 3600 * 1000));
            Assert.Equal(83456, TimeUpDownControl.StringToMsecs("00:01:23.456"));
            // The milliseconds may be left out. Four fields or non-digit text are rejected with a
            // FormatException.
            Assert.Equal(5000, TimeUpDownControl.StringToMsecs("00:00:05"));
            Assert.Throws<FormatException>(() => TimeUpDownControl.StringToMsecs("1:2:3:4"));
            Assert.Throws<FormatException>(() => TimeUpDownControl.StringToMsecs("abc"));
        }
    }
}
