/*
 * Runs the two preview players against the recording mplayer.exe and reads its log to check which
 * command-line arguments and slave commands the buttons, sliders and timer ticks send. The
 * constructor writes the script, makes it executable and switches to its folder. xUnit creates a
 * new instance for each test and calls Dispose afterwards, which restores the folder. Position
 * timer ticks are invoked directly, so position updates happen at the test's pace.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VideoRotatorAndFlipper.Tests
{
    /// <summary>
    /// The players run a recording mplayer.exe from the current folder (Mono looks there before
    /// PATH): it writes its arguments and every command it reads to a log.
    /// </summary>
    public class PlayerTests : IDisposable
    {
        private readonly string log;
        private readonly string oldFolder;

        public PlayerTests()
        {
            TestApp.Init();
            string dir = Path.Combine(TestApp.Home, "fake-mplayer");
            Directory.CreateDirectory(dir);
            log = Path.Combine(dir, "mplayer.log");
            File.Delete(log);
            string script = Path.Combine(dir, "mplayer.exe");
            // The script logs ARGS with its arguments, then appends each line read from standard
            // input until that input ends, so the helper's slave commands are recorded in order.
            File.WriteAllText(script, "#!/bin/sh\necho \"ARGS $*\" >> '" + log + "'\nwhile read -r line; do echo \"$line\" >> '" + log + "'; done\n");
            TestApp.Run("chmod", "+x \"" + script + "\"");
            oldFolder = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldFolder;
        }

        /// <summary>
        /// Polls 50 times at 100 ms, about five seconds, because the script writes on its own
        /// schedule. It returns the last content even when the text never appeared, so the caller's
        /// Assert.Contains shows what was logged.
        /// </summary>
        private string WaitForLog(string text)
        {
            string content = "";
            for (int i = 0; i < 50; i++)
            {
                content = File.Exists(log) ? File.ReadAllText(log) : "";
                if (content.Contains(text)) break;
                Thread.Sleep(100);
            }
            return content;
        }

        private static void Click(Control control)
        {
            // Calls the protected Control.OnClick, which raises Click for any control type, not
            // only for those that offer PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void PlayPauseSeekMuteAndStopTheOriginal()
        {
            frmMain form = OpenVideoTests.StartWith(TestApp.MakeClip("play.mp4"));
            try
            {
                MPlayerHelper player = form.MPlayerHelperOrig;
                form.tsbPlayOriginal.PerformClick();
                Assert.Equal(MPlayerHelper.PlayerStateEnum.Playing, player.PlayerState);
                // Waiting for this command makes sure the log already holds the ARGS line checked
                // next.
                string text = WaitForLog("volume 127");
                Assert.Contains("-slave", text);
                Assert.Contains("-wid " + OpenVideoTests.Field<PictureBox>(form, "originalPreview").Handle, text);
                Assert.Contains("play.mp4", text);

                // The script never writes back, so the time shown comes from the helper itself and
                // not from mplayer output.
                player.timPlayerPosition_Tick(null, null);
                Assert.Equal("00:00:01 / 00:00:03", player.lblTime.Text);

                Click(player.btnPlay);
                Assert.Equal(MPlayerHelper.PlayerStateEnum.Paused, player.PlayerState);
                // A tick while paused must leave the position at 1.
                player.timPlayerPosition_Tick(null, null);
                Assert.Equal(1, player.msPosition.Value);

                // MouseDown and MouseUp bracket the drag, and the seek to 2 is sent on release as
                // an absolute seek (type 2).
                player.msPosition_MouseDown(null, null);
                player.msPosition.Value = 2;
                player.msPosition_MouseUp(null, null);
                // Rewind steps back 10 s relatively (type 0). From 2 s that ends at 0.
                Click(player.btnRewind);
                Assert.Equal(0, player.msPosition.Value);
                Click(player.btnMute);
                Assert.True(player.btnMute.Checked);
                player.msVolume.Value = 50;
                // The pausing_keep prefix keeps the paused state while mute and volume change.
                text = WaitForLog("pausing_keep volume 50");
                Assert.Contains("pausing_keep mute\n", text);
                Assert.Contains("\npause\n", text);
                Assert.Contains("pausing_keep seek 2.0 2", text);
                Assert.Contains("pausing_keep seek -10 0", text);

                // A second click stops playback, and the player process must exit within three
                // seconds.
                form.tsbPlayOriginal.PerformClick();
                Assert.Equal(MPlayerHelper.PlayerStateEnum.Stopped, player.PlayerState);
                Assert.True(player.psMPlayer.WaitForExit(3000));
            }
            finally
            {
                form.Close();
                form.Dispose();
            }
        }

        [Fact]
        public void ConvertedPlayerPlaysWithTheRotationAndFlipFilters()
        {
            frmMain form = OpenVideoTests.StartWith(TestApp.MakeClip("play.mp4"));
            try
            {
                OpenVideoTests.Field<ToolStripButton>(form, "rotateRightButton").PerformClick();
                OpenVideoTests.Field<ToolStripButton>(form, "flipVerticalButton").PerformClick();
                form.tsbPlayConverted.PerformClick();
                // Right rotation with a vertical flip gives rotate=1 then flip. The trailing space
                // checks that the filter list ends there, and the next click stops this run.
                Assert.Contains("-vf rotate=1,flip ", WaitForLog("ARGS"));
                form.tsbPlayConverted.PerformClick();

                OpenVideoTests.Field<ToolStripButton>(form, "rotate180Button").PerformClick();
                OpenVideoTests.Field<ToolStripButton>(form, "btnFlipNone").PerformClick();
                // Deleting the log makes WaitForLog wait for the new run's ARGS line, not the
                // previous one.
                File.Delete(log);
                form.tsbPlayConverted.PerformClick();
                // Half a turn is built from a vertical flip plus a horizontal mirror.
                Assert.Contains("-vf flip,mirror ", WaitForLog("ARGS"));
            }
            finally
            {
                form.Close();
                form.Dispose();
            }
        }

        [Fact]
        public void ReachingTheEndStopsThePlayer()
        {
            frmMain form = OpenVideoTests.StartWith(TestApp.MakeClip("play.mp4"));
            try
            {
                MPlayerHelper player = form.MPlayerHelperOrig;
                form.tsbPlayOriginal.PerformClick();
                // Three ticks cover the three-second clip. Reaching the end must stop the player
                // and rewind the slider to 0.
                for (int i = 0; i < 3; i++) player.timPlayerPosition_Tick(null, null);
                Assert.Equal(MPlayerHelper.PlayerStateEnum.Stopped, player.PlayerState);
                Assert.Equal(0, player.msPosition.Value);
            }
            finally
            {
                form.Close();
                form.Dispose();
            }
        }
    }
}
