namespace VideoRotatorAndFlipper
{
    internal static class SR
    {
        public static string Message1 = "Message1", Message3 = "Message3", Message4 = "Message4", Message17 = "Message17",
            LengthTimesMatchingFiles = "LengthTimesMatchingFiles";
    }
}
