namespace VideoRotatorAndFlipper
{
    public class JoinArgsHelper
    {
        public JoinArgs GetJoinArgs(string filepath, OutputFormatResult outputFormat,
            frmMain.RotationMode rotationMode, frmMain.FlipMode flipMode,
            bool timeWasSet, string startTimeStr, string endTimeStr)
        {
            return new JoinArgs();
        }

        public JoinArgs GetJoinArgs(string filepath, string extension, string ffmpegParameters,
            string of1stPassParameters, string of2ndPassParameters,
            string ofVideoBitrate, string ofFrameRate, string ofVideoSize, string ofAspectRatio,
            bool ofTwoPass, bool ofDeinterlace, string ofAudioBitrate, string ofSampleRate,
            string ofAudioChannels, string ofVolume, bool ofAudioNormalize, bool ofMute,
            bool ofKeepMetadata, frmMain.RotationMode rotationMode, frmMain.FlipMode flipMode,
            bool timeWasSet, string startTimeStr, string endTimeStr)
        {
            return new JoinArgs();
        }

        public static string GetNormalizeArgs(string normalizeArgs2, string lastFFMpegOutput)
        {
            return "";
        }
    }
}
