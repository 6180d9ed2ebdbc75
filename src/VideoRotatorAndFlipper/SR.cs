/*
 * Fixed English texts for time errors and a column caption, kept as static fields that can be
 * reassigned at run time.
 */
namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// The cut dialog's messages.
    /// </summary>
    internal static class SR
    {
        public static string Message1 = "The time is past the end of the video.";
        public static string Message3 = "The start time must be before the end time.";
        public static string Message4 = "The end time must be after the start time.";
        public static string Message17 = "The time could not be read.";
        public static string LengthTimesMatchingFiles = "Position";
    }
}
