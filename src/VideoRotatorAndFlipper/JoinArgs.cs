/*
 * The result of building one job's encoder call: output path, arguments, normalize step's file and
 * arguments, and the clip's length.
 */
using System.Collections.Generic;

namespace VideoRotatorAndFlipper
{
    public class JoinArgs
    {
        public int DurationMsecs;
        /// <summary>
        /// "NoStreams" when ffmpeg finds no streams in an existing file.
        /// </summary>
        public string JoinFile = "";
        public string Args = "";
        public string NormalizeArgs1 = "";
        public string NormalizeArgs2 = "";
        public string NormalizeFile = "";
        public string JoinFileWithNoFilter = "";
        public string JoinArgsWithNoFilter = "";
        public List<string> InputVideoFiles = new List<string>();
        public List<string> ResizeOutputFilepaths = new List<string>();
    }
}
