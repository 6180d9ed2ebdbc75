namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// An output format chosen in frmOutputFormat: the profile's extension and ffmpeg parameters
    /// (an empty extension keeps the source's format) and the dialog's options. The batch grid
    /// shows it by its name.
    /// </summary>
    public class OutputFormatResult
    {
        public string Name = "";
        public string Extension = "";
        public string FFMpegParameters = "";
        public string AdditionalParameters = "";
        public string FirstPassParameters = "";
        public string SecondPassParameters = "";
        public string VideoBitrate = "";
        public string FrameRate = "";
        public string VideoSize = "";
        public string AspectRatio = "";
        public bool TwoPass;
        public bool Deinterlace;
        public string AudioBitrate = "";
        public string SampleRate = "";
        public string AudioChannels = "";
        public string Volume = "";
        public bool AudioNormalize;
        public bool Mute;
        public bool KeepMetadata;

        public override string ToString()
        {
            return Name;
        }
    }
}
