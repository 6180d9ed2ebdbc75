using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VideoRotatorAndFlipper.Properties;
using Xunit;

namespace VideoRotatorAndFlipper.Tests
{
    public class BatchJoinTests
    {
        private static string Size(string video)
        {
            return TestApp.Run("ffprobe", "-v error -select_streams v:0 -show_entries stream=width,height -of csv=p=0 \"" + video + "\"").Trim();
        }

        [Fact]
        public void QueueConvertsEachVideoWithItsOwnModesAndListsTheFailedOne()
        {
            string[] clips = new string[4];
            for (int i = 0; i < 4; i++)
            {
                clips[i] = TestApp.MakeClip("queue" + i + ".mp4", 1);
                File.Delete(clips[i].Replace(".mp4", "_rotated.mp4"));
            }
            string[] modes = { "rotateRightButton", "rotateLeftButton", "btnRotateNone", "rotate180Button" };
            frmMain form = ConvertTests.OpenForConvert(clips[0]);
            Settings.Default.ShowBatchResultWindow = true;
            OpenVideoTests.Field<ToolStripMenuItem>(form, "helpAboutMenuItem").Checked = true;
            for (int i = 0; i < 4; i++)
            {
                if (i > 0) OpenVideoTests.Drop(form, clips[i]);
                OpenVideoTests.Field<ToolStripButton>(form, modes[i]).PerformClick();
            }
            File.Move(clips[3], clips[3] + ".moved");

            List<string> succeeded = new List<string>(), failed = new List<string>();
            int totalMaximum = -1;
            Timer answer = ConvertTests.Answer(f =>
            {
                ConvertTests.ChooseFormat(f, 1);
                frmProgress progress = f as frmProgress;
                if (progress != null) totalMaximum = progress.pbarTotal.Maximum;
                frmBatchResult result = f as frmBatchResult;
                if (result == null) return;
                succeeded.AddRange(result.tvSuccess.Nodes.Cast<TreeNode>().Select(n => Path.GetFileName(n.Text)));
                foreach (TreeNode n in result.tvFailed.Nodes)
                    failed.Add(Path.GetFileName(n.Text) + ": " + string.Join(" ", n.Nodes.Cast<TreeNode>().Select(c => c.Text)));
                result.Close();
            });
            try
            {
                OpenVideoTests.Field<ToolStripButton>(form, "tsbConvert").PerformClick();
            }
            finally
            {
                answer.Dispose();
                File.Move(clips[3] + ".moved", clips[3]);
                form.Close();
                form.Dispose();
            }

            Assert.Equal(new[] { "queue0_rotated.mp4", "queue1_rotated.mp4", "queue2_rotated.mp4" }, succeeded.ToArray());
            Assert.Single(failed);
            Assert.StartsWith("queue3_rotated.mp4: ", failed[0]);
            Assert.Contains("No such file", failed[0]);
            Assert.Equal(3000, totalMaximum);

            Assert.Equal("240,320", Size(clips[0].Replace(".mp4", "_rotated.mp4")));
            Assert.Equal("320,240", Size(clips[2].Replace(".mp4", "_rotated.mp4")));
            Bitmap left = ConvertTests.Frame(clips[1], 0.5);
            left.RotateFlip(RotateFlipType.Rotate270FlipNone);
            Assert.True(ConvertTests.Difference(left, ConvertTests.Frame(clips[1].Replace(".mp4", "_rotated.mp4"), 0.5)) < 12);
        }

        [Fact]
        public void PauseKeepsTheQueueLockedAndStopEndsIt()
        {
            frmMain form = ConvertTests.OpenForConvert(TestApp.MakeClip("long.mp4", 40, 1280, 720));
            OpenVideoTests.Drop(form, TestApp.MakeClip("queue-next.mp4", 1));
            bool paused = false, enabledWhilePaused = true, convertingAfter = true;
            Timer answer = ConvertTests.Answer(f =>
            {
                ConvertTests.ChooseFormat(f, 1);
                frmProgress progress = f as frmProgress;
                if (progress == null || progress.progressBar1.Value == 0) return;
                if (paused)
                {
                    progress.Controls.OfType<Button>().First(b => b != progress.btnPause).PerformClick();
                    return;
                }
                paused = true;
                progress.btnPause.PerformClick();
                enabledWhilePaused = form.Controls.Cast<Control>().Any(c => c.Enabled);
            });
            try
            {
                OpenVideoTests.Field<ToolStripButton>(form, "tsbConvert").PerformClick();
                convertingAfter = form.IsConverting;
            }
            finally
            {
                answer.Dispose();
                form.Close();
                form.Dispose();
            }
            Assert.False(enabledWhilePaused);
            Assert.False(convertingAfter);
            Assert.Null(frmProgress.Instance);
        }
    }
}
