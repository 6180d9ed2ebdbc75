/*
 * Drives the main form through whole conversions and checks the results with ffprobe, exiftool and
 * sampled frames, and also calls the argument builder JoinArgsHelper directly. A convert test
 * opens a clip with OpenForConvert and starts an Answer timer whose handler deals with the dialogs
 * the convert shows. It then clicks the convert button and disposes the timer and form in a
 * finally before asserting on the output. Settings.Default is shared across tests, so
 * OpenForConvert resets the conversion options, and several tests put back what they changed.
 * Private members of the forms are reached through OpenVideoTests.Field and Call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VideoRotatorAndFlipper.Properties;
using Xunit;

namespace VideoRotatorAndFlipper.Tests
{
    public class ConvertTests
    {
        /// <summary>
        /// Answers the program's dialogs while a test waits in a convert: each tick hands every
        /// open window but the main one to the handler.
        /// </summary>
        internal static Timer Answer(Action<Form> handler)
        {
            // A Windows Forms timer ticks on the UI thread from the message loop, so it keeps
            // firing while a modal dialog opened by PerformClick is running. The handler is called
            // again every 150 ms for each visible form, so it must ignore forms it is not meant
            // for and cope with being called repeatedly.
            Timer timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                // The open forms are copied with ToList because the handler may close a form,
                // which would change Application.OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!(form is frmMain) && form.Visible) handler(form);
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Picks the format at the index in the output format dialog and presses OK.
        /// </summary>
        internal static void ChooseFormat(Form form, int index)
        {
            // Answer passes every visible dialog here, so any other form is left untouched; the
            // first ListBox on the form is the one whose selection is set.
            if (!(form is frmOutputFormat)) return;
            form.Controls.OfType<ListBox>().First().SelectedIndex = index;
            form.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
        }

        internal static frmMain OpenForConvert(string clip)
        {
            // Besides opening the clip, this unchecks donateHelpMenuItem, clears the output folder
            // and turns off the two-pass, normalize, EXIF and modified-date options, since an
            // earlier test may have left them set in the shared Settings.Default.
            frmMain form = OpenVideoTests.StartWith(clip);
            OpenVideoTests.Field<ToolStripMenuItem>(form, "donateHelpMenuItem").Checked = false;
            Settings.Default.OutputFolder = "";
            Settings.Default.OFTwoPass = false;
            Settings.Default.OFAudioNormalize = false;
            Settings.Default.CopyEXIF = false;
            Settings.Default.KeepLastModDate = false;
            return form;
        }

        internal static Bitmap Frame(string video, double seconds)
        {
            // A GUID-based name keeps frames from different calls from overwriting each other. The
            // seek time is formatted with the invariant culture so ffmpeg always sees a dot as the
            // decimal point.
            string png = Path.Combine(TestApp.Home, Guid.NewGuid().ToString("N") + ".png");
            TestApp.Run("ffmpeg", "-hide_banner -loglevel error -ss " + seconds.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                " -i \"" + video + "\" -frames:v 1 \"" + png + "\"");
            // Image.FromFile keeps the file open while the image lives, so the pixels are copied
            // into a new Bitmap and the file-backed image is disposed.
            using (Image img = Image.FromFile(png)) return new Bitmap(img);
        }

        /// <summary>
        /// The mean difference of the colour channels over a grid of sample points.
        /// </summary>
        internal static double Difference(Bitmap a, Bitmap b)
        {
            // Starting at 4 and stepping by 16 samples a sparse grid. For a 240x320 frame that is
            // 15 columns by 20 rows, giving 300 points and n = 900 channel values, so the result
            // is a mean absolute difference on the 0–255 scale. A frame under 5 pixels wide or
            // high gives n = 0 and NaN.
            Assert.Equal(a.Size, b.Size);
            double sum = 0;
            int n = 0;
            for (int x = 4; x < a.Width; x += 16)
                for (int y = 4; y < a.Height; y += 16)
                {
                    Color p = a.GetPixel(x, y), q = b.GetPixel(x, y);
                    sum += Math.Abs(p.R - q.R) + Math.Abs(p.G - q.G) + Math.Abs(p.B - q.B);
                    n += 3;
                }
            return sum / n;
        }

        [Fact]
        public void ConvertRotatedRightWithExifAndModifiedDate()
        {
            // The clip is copied with a title tag and a fixed UTC modification time, so the
            // convert has to carry both over. The old output is deleted so the assertions cannot
            // see a file from an earlier run.
            string clip = TestApp.MakeClip("convert.mp4");
            string tagged = Path.Combine(TestApp.Home, "tagged.mp4");
            TestApp.Run("ffmpeg", "-hide_banner -loglevel error -y -i \"" + clip + "\" -c copy -metadata title=Holiday \"" + tagged + "\"");
            File.SetLastWriteTimeUtc(tagged, new DateTime(2001, 2, 3, 4, 5, 6, DateTimeKind.Utc));
            string output = Path.Combine(TestApp.Home, "tagged_rotated.mp4");
            File.Delete(output);

            frmMain form = OpenForConvert(tagged);
            Settings.Default.CopyEXIF = true;
            Settings.Default.KeepLastModDate = true;
            Settings.Default.OFKeepMetadata = false;
            Timer answer = Answer(f => ChooseFormat(f, 1));
            try
            {
                // Rotate right is pressed before convert so the mode is set when the arguments are
                // built.
                OpenVideoTests.Field<ToolStripButton>(form, "rotateRightButton").PerformClick();
                OpenVideoTests.Field<ToolStripButton>(form, "tsbConvert").PerformClick();
            }
            finally
            {
                answer.Dispose();
                form.Close();
                form.Dispose();
                // OFKeepMetadata is restored to true after this test set it to false.
                Settings.Default.OFKeepMetadata = true;
            }

            // ffprobe prints width,height for the first video stream, and 240,320 is the size
            // expected after the quarter turn.
            Assert.Equal("240,320", TestApp.Run("ffprobe", "-v error -select_streams v:0 -show_entries stream=width,height -of csv=p=0 \"" + output + "\"").Trim());
            Bitmap expected = Frame(tagged, 1);
            // Rotate90FlipNone turns the source frame clockwise to match rotate right. A mean
            // channel difference under 12 leaves room for encoding loss.
            expected.RotateFlip(RotateFlipType.Rotate90FlipNone);
            Assert.True(Difference(expected, Frame(output, 1)) < 12);
            Assert.Contains("Holiday", TestApp.Run("exiftool", "-s -Title \"" + output + "\""));
            // exiftool keeps a copy with _original appended when it edits a file, so no such file
            // may remain beside the output.
            Assert.False(File.Exists(output + "_original"));
            // The output must carry the source's last-write time set above.
            Assert.Equal(new DateTime(2001, 2, 3, 4, 5, 6, DateTimeKind.Utc), File.GetLastWriteTimeUtc(output));
        }

        [Fact]
        public void PauseSuspendsTheEncoderAndStopEndsItWithoutTheFinishedAction()
        {
            // A longer, larger clip keeps the encoder running long enough for five samples at the
            // timer's 150 ms interval.
            string clip = TestApp.MakeClip("long.mp4", 40, 1280, 720);
            frmMain form = OpenForConvert(clip);
            ToolStripMenuItem whenFinished = OpenVideoTests.Field<ToolStripMenuItem>(form, "menuWhenFinished");
            ((ToolStripMenuItem)whenFinished.DropDownItems[0]).PerformClick();
            // The log is deleted first so that only commands run by this convert can be found in
            // it.
            File.Delete(TestApp.StandinLog);
            List<char> states = new List<char>();
            Timer answer = Answer(f =>
            {
                ChooseFormat(f, 1);
                frmProgress progress = f as frmProgress;
                Process encoder = OpenVideoTests.Field<Process>(form, "psFFMpeg");
                // Sampling starts only once psFFMpeg is set and the progress bar has moved, so
                // every sample is read from a running encoder.
                if (progress == null || encoder == null || progress.progressBar1.Value == 0) return;
                // The third space-separated field of /proc/<pid>/stat is the Linux process state,
                // and 'T' means stopped.
                char state = File.ReadAllText("/proc/" + encoder.Id + "/stat").Split(' ')[2][0];
                states.Add(state);
                // Samples 1, 3 and 5 act. The first presses pause, the third presses it again to
                // resume, and the fifth presses the progress form's other button to stop. Samples
                // 2 and 4 record the state after each press for the asserts.
                if (states.Count == 1) progress.btnPause.PerformClick();
                else if (states.Count == 3) progress.btnPause.PerformClick();
                else if (states.Count == 5) progress.Controls.OfType<Button>().First(b => b != progress.btnPause).PerformClick();
            });
            try
            {
                OpenVideoTests.Field<ToolStripButton>(form, "tsbConvert").PerformClick();
            }
            finally
            {
                answer.Dispose();
                ((ToolStripMenuItem)whenFinished.DropDownItems[8]).PerformClick();
                form.Close();
                form.Dispose();
            }
            // states[1] is the sample taken after the pause, and states[3] the one taken after
            // resuming.
            Assert.Equal('T', states[1]);
            Assert.NotEqual('T', states[3]);
            Assert.True(states.Count >= 5);
            // frmProgress.Instance being null shows the progress form is gone after the stop.
            Assert.Null(frmProgress.Instance);
            Assert.False(File.Exists(TestApp.StandinLog) && File.ReadAllText(TestApp.StandinLog).Contains("shutdown.exe"));
        }

        [Fact]
        public void FinishedActionRunsAfterASuccessfulConvert()
        {
            frmMain form = OpenForConvert(TestApp.MakeClip("finished.mp4", 1));
            ToolStripMenuItem whenFinished = OpenVideoTests.Field<ToolStripMenuItem>(form, "menuWhenFinished");
            ((ToolStripMenuItem)whenFinished.DropDownItems[0]).PerformClick();
            // Picking item 0 stores 0 in WhenFinishedIndex, and that action must then run once the
            // convert succeeds.
            Assert.Equal(0, Settings.Default.WhenFinishedIndex);
            File.Delete(TestApp.StandinLog);
            Timer answer = Answer(f => ChooseFormat(f, 0));
            try
            {
                OpenVideoTests.Field<ToolStripButton>(form, "tsbConvert").PerformClick();
            }
            finally
            {
                answer.Dispose();
                ((ToolStripMenuItem)whenFinished.DropDownItems[8]).PerformClick();
                form.Close();
                form.Dispose();
            }
            Assert.True(File.Exists(Path.Combine(TestApp.Home, "finished_rotated.mp4")));
            // The finished action is run as "shutdown.exe /s /t 0", which is recorded in
            // TestApp.StandinLog.
            Assert.Contains("shutdown.exe /s /t 0", File.ReadAllText(TestApp.StandinLog));
        }

        [Fact]
        public void AnOutputFolderThatCannotBeMadeGivesTheMessage()
        {
            frmMain form = OpenForConvert(TestApp.MakeClip("folder.mp4", 1));
            // A folder under /proc cannot be created, so the convert must stop with exactly one
            // dialog and never show frmProgress.
            Settings.Default.OutputFolder = "/proc/no-such-folder/out";
            List<string> messages = new List<string>();
            Timer answer = Answer(f =>
            {
                ChooseFormat(f, 0);
                // Every other form is recorded and closed so that a message box does not hold up
                // the convert.
                if (f is frmOutputFormat) return;
                messages.Add(f.GetType().Name);
                f.Close();
            });
            try
            {
                OpenVideoTests.Field<ToolStripButton>(form, "tsbConvert").PerformClick();
            }
            finally
            {
                answer.Dispose();
                Settings.Default.OutputFolder = "";
                form.Close();
                form.Dispose();
            }
            Assert.Single(messages);
            Assert.DoesNotContain("frmProgress", messages);
        }

        [Fact]
        public void AFailedEncodeBeforeTheNormalizeStepGivesTheFailure()
        {
            frmMain form = OpenForConvert(TestApp.MakeClip("failed.mp4", 1));
            Settings.Default.OFAudioNormalize = true;
            // An unknown option makes the encode fail while normalization is on. Exactly one
            // dialog, frmError, is expected.
            Settings.Default.OFAdditionalParameters = "-no-such-option";
            List<string> messages = new List<string>();
            Timer answer = Answer(f =>
            {
                ChooseFormat(f, 0);
                // frmProgress is skipped because it stays open during the encode and is not a
                // message.
                if (f is frmOutputFormat || f is frmProgress) return;
                messages.Add(f.GetType().Name);
                f.Close();
            });
            try
            {
                OpenVideoTests.Field<ToolStripButton>(form, "tsbConvert").PerformClick();
            }
            finally
            {
                answer.Dispose();
                Settings.Default.OFAudioNormalize = false;
                Settings.Default.OFAdditionalParameters = "";
                form.Close();
                form.Dispose();
            }
            Assert.Equal(new[] { "frmError" }, messages);
        }

        [Fact]
        public void ArgumentsFollowTheModesCutTimesAndOutputFolder()
        {
            string clip = TestApp.MakeClip("args.mp4");
            JoinArgsHelper h = new JoinArgsHelper();
            // Each key is the -vf text expected for its rotation and flip pair; for example,
            // RotLeft90 with FlipVetically gives " -vf transpose=2,vflip ". The empty key expects
            // no -vf at all.
            var cases = new Dictionary<string, Tuple<frmMain.RotationMode, frmMain.FlipMode>>
            {
                { "", Tuple.Create(frmMain.RotationMode.RotNone, frmMain.FlipMode.FlipNone) },
                { " -vf transpose=1 ", Tuple.Create(frmMain.RotationMode.RotRight90, frmMain.FlipMode.FlipNone) },
                { " -vf transpose=2,vflip ", Tuple.Create(frmMain.RotationMode.RotLeft90, frmMain.FlipMode.FlipVetically) },
                { " -vf hflip,vflip,hflip ", Tuple.Create(frmMain.RotationMode.Rot180, frmMain.FlipMode.FlipHorizontally) },
                { " -vf vflip ", Tuple.Create(frmMain.RotationMode.RotNone, frmMain.FlipMode.FlipVetically) },
            };
            foreach (var c in cases)
            {
                string args = h.GetJoinArgs(clip, new OutputFormatResult(), c.Value.Item1, c.Value.Item2, false, "", "").Args;
                if (c.Key == "") Assert.DoesNotContain("-vf", args);
                else Assert.Contains(c.Key, args);
            }

            // Cutting from 00:00:01.000 to 00:00:02.500 gives -ss 1.000 before the input, -t 1.500
            // after it and DurationMsecs 1500. The .mkv extension from the format replaces the
            // clip's own extension.
            JoinArgs cut = h.GetJoinArgs(clip, new OutputFormatResult { Extension = ".mkv" }, frmMain.RotationMode.RotNone, frmMain.FlipMode.FlipNone,
                true, "00:00:01.000", "00:00:02.500");
            Assert.Contains("-ss 1.000 -i \"" + clip + "\" -t 1.500", cut.Args);
            Assert.Equal(1500, cut.DurationMsecs);
            Assert.Equal(Path.Combine(TestApp.Home, "args_rotated.mkv"), cut.JoinFile);
            // An end of 9 s on this clip still gives 3000 ms, so the duration is capped at the
            // clip's length.
            Assert.Equal(3000, h.GetJoinArgs(clip, new OutputFormatResult(), frmMain.RotationMode.RotNone, frmMain.FlipMode.FlipNone,
                true, "00:00:00.000", "00:00:09.000").DurationMsecs);

            // A set OutputFolder takes the place of the clip's folder, while the name stays
            // args_rotated.mp4.
            Settings.Default.OutputFolder = "/videos/out";
            Assert.Equal("/videos/out/args_rotated.mp4", h.GetJoinArgs(clip, new OutputFormatResult(), frmMain.RotationMode.RotNone,
                frmMain.FlipMode.FlipNone, false, "", "").JoinFile);
            Settings.Default.OutputFolder = "";
            frmMain form = OpenVideoTests.StartWith(null);
            // ExplicitOutputFilepath on an open frmMain is used unchanged as the output path, in
            // place of the computed name.
            form.ExplicitOutputFilepath = "/videos/mine/turned.mkv";
            Assert.Equal("/videos/mine/turned.mkv", h.GetJoinArgs(clip, new OutputFormatResult(), frmMain.RotationMode.RotNone,
                frmMain.FlipMode.FlipNone, false, "", "").JoinFile);
            form.Close();
            form.Dispose();

            string text = Path.Combine(TestApp.Home, "not-a-video.txt");
            File.WriteAllText(text, "hello");
            // A file with no streams gives the JoinFile text NoStreams instead of a path.
            Assert.Equal("NoStreams", h.GetJoinArgs(clip.Replace("args.mp4", "not-a-video.txt"), new OutputFormatResult(),
                frmMain.RotationMode.RotNone, frmMain.FlipMode.FlipNone, false, "", "").JoinFile);
        }

        [Fact]
        public void NormalizeStepTakesTheGainFromTheMeasuringRun()
        {
            JoinArgs ja = new JoinArgsHelper().GetJoinArgs(TestApp.MakeClip("args.mp4"), new OutputFormatResult { AudioNormalize = true },
                frmMain.RotationMode.RotNone, frmMain.FlipMode.FlipNone, false, "", "");
            // The measuring command runs volumedetect and names NormalizeFile.
            Assert.Contains("volumedetect", ja.NormalizeArgs1);
            Assert.Contains(ja.NormalizeFile, ja.NormalizeArgs1);
            // GetNormalizeArgs takes max_volume from the measuring run's output, so -6.5 dB gives
            // volume=6.5dB, which lifts the peak to 0 dB. A peak already at 0.0 dB, or no
            // max_volume line at all, gives empty text.
            string second = JoinArgsHelper.GetNormalizeArgs(ja.NormalizeArgs2, "[Parsed_volumedetect_0] mean_volume: -20.1 dB\r\n[Parsed_volumedetect_0] max_volume: -6.5 dB\r\n");
            Assert.Contains("volume=6.5dB", second);
            Assert.Equal("", JoinArgsHelper.GetNormalizeArgs(ja.NormalizeArgs2, "max_volume: 0.0 dB"));
            Assert.Equal("", JoinArgsHelper.GetNormalizeArgs(ja.NormalizeArgs2, "no measurement"));
        }

        [Fact]
        public void ProgressLineGivesTenthsOfSeconds()
        {
            frmMain form = OpenVideoTests.StartWith(null);
            try
            {
                // DataReceivedEventArgs has no public constructor, so its first non-public
                // instance constructor is invoked with the line text.
                ConstructorInfo ctor = typeof(DataReceivedEventArgs).GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance)[0];
                DataReceivedEventArgs line = (DataReceivedEventArgs)ctor.Invoke(new object[] { "frame=  50 fps=0.0 q=28.0 size=  256kB time=00:01:23.45 bitrate= 1.2kbits/s speed=2x" });
                // The handler is called directly with an ffmpeg progress line. time=00:01:23.45 is
                // 83.45 s, which CompletedSecs holds as 834 tenths.
                OpenVideoTests.Call(form, "OnFFMpegErrorDataReceived", form, line);
                Assert.Equal(834, OpenVideoTests.Field<int>(form, "CompletedSecs"));
            }
            finally
            {
                form.Close();
                form.Dispose();
            }
        }
    }
}
