namespace VideoRotatorAndFlipper
{
    internal enum Message { NoFileHasBeenSelected, EndTimeMustBeGreater, NoStreamsInMovie, ErrorCreatingFolder, ActionCompleted }

    internal static class LinkResources
    {
        /// <summary>
        /// The maker's site (the start-up's support page is on it) and this program's page there.
        /// </summary>
        public static string SiteLink = "http://software.belbenex-software.com/";
        public static string ProductLink = SiteLink + "video-rotator-and-flipper/";

        /// <summary>
        /// The page that sells the licence: the Register menu's Buy item and frmPurchase open it.
        /// </summary>
        public static string UpdateLink = ProductLink + "buy/";

        /// <summary>
        /// Shows the message's text in the program's language.
        /// </summary>
        public static void ShowMessage(Message message)
        {
            AppInfo.ShowMessage(Translator.GetString(message.ToString()));
        }
    }
}
