/*
 * Runs ffmpeg on a video with only an input and reads its report from standard error. The
 * constructor parses the duration line into milliseconds and an hh:mm:ss text, and collects every
 * stream line. It also takes the picture size from the first video stream that shows one. HasVideo
 * then looks through the collected stream lines, so it depends on the constructor having filled
 * Streams.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// What ffmpeg reports of a video ("ffmpeg -i"): its duration, its streams and the size of
    /// its picture. A file ffmpeg cannot read gives a duration of 0 and no streams.
    /// </summary>
    public class FFMPEGInfo
    {
        public int DurationMsecs;
        public string DurationStr = "00:00:00";
        public int Width;
        public int Height;
        public List<string> Streams = new List<string>();
        public string Output = "";

        public FFMPEGInfo(string filepath)
        {
            // The report is taken from standard error; ffmpeg's exit code is not checked.
            Output = RunFFMpeg("-hide_banner -i \"" + filepath + "\"");

            Match duration = Regex.Match(Output, @"Duration: (\d+):(\d\d):(\d\d)\.(\d+)");
            if (duration.Success)
            {
                TimeSpan ts = new TimeSpan(int.Parse(duration.Groups[1].Value), int.Parse(duration.Groups[2].Value), int.Parse(duration.Groups[3].Value));
                // The fraction digits are read as a decimal under the invariant culture, so the
                // dot parses in any locale: "Duration: 00:01:02.50" gives 62 s plus 500 ms, so
                // DurationMsecs 62500 and DurationStr "00:01:02".
                int fraction = (int)Math.Round(double.Parse("0." + duration.Groups[4].Value, CultureInfo.InvariantCulture) * 1000);
                DurationMsecs = (int)ts.TotalMilliseconds + fraction;
                DurationStr = ts.ToString(@"hh\:mm\:ss");
            }

            foreach (Match stream in Regex.Matches(Output, @"^\s*Stream #\d+:\d+.*$", RegexOptions.Multiline))
            {
                Streams.Add(stream.Value.Trim());
                Match size = Regex.Match(stream.Value, @"Video: .*?, (\d{2,5})x(\d{2,5})");
                // Width == 0 keeps the size of the first video stream found: "Video: h264 (High),
                // yuv420p, 1920x1080" gives 1920 by 1080.
                if (size.Success && Width == 0)
                {
                    Width = int.Parse(size.Groups[1].Value);
                    Height = int.Parse(size.Groups[2].Value);
                }
            }
        }

        public bool HasVideo
        {
            // True when any collected stream line is a video stream; false for an unreadable file,
            // whose Streams list is empty.
            get { return Streams.Exists(s => s.Contains("Video:")); }
        }

        /// <summary>
        /// Runs the ffmpeg launcher beside the program and returns what it wrote to standard error.
        /// </summary>
        internal static string RunFFMpeg(string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(Path.Combine(Application.StartupPath, "ffmpeg.exe"), arguments);
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.RedirectStandardError = true;
            info.RedirectStandardOutput = true;
            using (Process ps = Process.Start(info))
            {
                // Standard output is drained in the background while standard error is read to its
                // end, so neither redirected pipe fills and blocks ffmpeg.
                ps.StandardOutput.ReadToEndAsync();
                string output = ps.StandardError.ReadToEnd();
                ps.WaitForExit();
                return output;
            }
        }
    }
}
