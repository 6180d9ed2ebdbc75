namespace VideoRotatorAndFlipper
{
    internal static class ProcessControl
    {
        public static void SuspendProcess(int processId)
        {
        }

        public static void ResumeProcess(int processId)
        {
        }
    }
}
