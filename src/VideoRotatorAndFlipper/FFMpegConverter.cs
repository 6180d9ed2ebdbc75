/*
 * Holds an ffmpeg process and static extra arguments.
 */
using System.Diagnostics;

namespace VideoRotatorAndFlipper
{
    public class FFMpegConverter
    {
        public Process psFFMpeg;
        public static string ExtraArgs = "";
    }
}
