namespace VideoRotatorAndFlipper
{
    public class FFMPEGInfo
    {
        public int DurationMsecs;
        public string DurationStr = "";

        public FFMPEGInfo(string filepath)
        {
        }
    }
}
