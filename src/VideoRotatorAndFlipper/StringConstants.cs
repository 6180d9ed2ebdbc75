namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// The batch table's column names (the names OpenVideoFile writes), and the pieces of the
    /// players' and the encoder's video filter arguments.
    /// </summary>
    internal static class StringConstants
    {
        public static string sConst036 = "Filepath";
        public static string sConst037 = "Video";
        public static string sConst038 = "VideoThumbnail";
        public static string sConst039 = "Rotation";
        public static string sConst040 = "flip";
        public static string sConst041 = "Output";
        public static string sConst042 = "CommandLineParams";
        public static string sConst389 = "StartTime";
        public static string sConst403 = "EndTime";
        public static string sConst391 = "DurationStr";
        public static string sConst392 = "DurationMsecs";

        // mplayer: rotate 180, left and right, then the flip pieces
        public static string sConst194 = "-vf {0}";
        public static string sConst195 = "flip,mirror";
        public static string sConst196 = "-vf {0}";
        public static string sConst197 = "rotate=2";
        public static string sConst198 = "-vf {0}";
        public static string sConst199 = "rotate=1";
        public static string sConst200 = ",";
        public static string sConst201 = "mirror";

        // ffmpeg: rotate 180, left and right, then the flip pieces
        public static string sConst218 = " -vf {0}";
        public static string sConst219 = "hflip,vflip";
        public static string sConst220 = "transpose=2";
        public static string sConst221 = "transpose=1";
        public static string sConst222 = " -vf ";
        public static string sConst203 = "hflip";
        public static string sConst224 = "vflip";
    }
}
