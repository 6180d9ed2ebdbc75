namespace VideoRotatorAndFlipper
{
    internal enum Message { NoFileHasBeenSelected, EndTimeMustBeGreater, NoStreamsInMovie, ErrorCreatingFolder, ActionCompleted }

    internal static class LinkResources
    {
        public static string UpdateLink = "";

        /// <summary>
        /// Shows the message's text in the program's language.
        /// </summary>
        public static void ShowMessage(Message message)
        {
            AppInfo.ShowMessage(Translator.GetString(message.ToString()));
        }
    }
}
