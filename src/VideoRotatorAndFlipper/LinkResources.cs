namespace VideoRotatorAndFlipper
{
    internal enum Message { NoFileHasBeenSelected, EndTimeMustBeGreater, NoStreamsInMovie, ErrorCreatingFolder, ActionCompleted }

    internal static class LinkResources
    {
        public static string UpdateLink = "";

        public static void ShowMessage(Message message)
        {
            AppInfo.ShowMessage(message.ToString());
        }
    }
}
