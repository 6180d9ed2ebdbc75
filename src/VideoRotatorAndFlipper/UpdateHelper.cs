namespace VideoRotatorAndFlipper
{
    internal static class UpdateHelper
    {
        public static void InitializeCheckVersionWeek() { }
    }

    internal static class UpdateService
    {
        public static void updateFFMpegVersionInformation() { }
    }
}
