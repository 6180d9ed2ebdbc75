using System;
using System.Diagnostics;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// The share drop-down: shares the program's page on the networks the items' images name
    /// (Facebook, Twitter, Google+, LinkedIn) and by email.
    /// </summary>
    internal static class MenuActions
    {
        public static void RunCommandOne() { Share("https://www.facebook.com/sharer/sharer.php?u={0}"); }
        public static void RunCommandTwo() { Share("https://twitter.com/intent/tweet?url={0}&text={1}"); }
        public static void RunCommandThree() { Share("https://plus.google.com/share?url={0}"); }
        public static void RunCommandFour() { Share("https://www.linkedin.com/shareArticle?mini=true&url={0}&title={1}"); }
        public static void RunCommandFive() { Share("mailto:?subject={1}&body={0}"); }

        /// <summary>
        /// Opens the share address with the page and the program's name escaped into it ({0}, {1}).
        /// </summary>
        private static void Share(string format)
        {
            Process.Start(string.Format(format, Uri.EscapeDataString(LinkResources.ProductLink), Uri.EscapeDataString(AppInfo.AppName)));
        }
    }
}
