using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;
using VideoRotatorAndFlipper.Properties;

namespace VideoRotatorAndFlipper
{
    internal enum UpdateCheckResult { NewerVersion, LatestVersion, ServerUnreachable }

    /// <summary>
    /// The update check: the product's server (Settings.ProductServer) serves version.txt,
    /// "key=value" lines with the latest version and the price, and the version is compared
    /// with the program's own assembly version.
    /// </summary>
    internal static class UpdateHelper
    {
        public static Dictionary<string, string> ReadVersionInformation()
        {
            using (WebClient client = new WebClient())
            {
                string text = client.DownloadString(Settings.Default.ProductServer + "version.txt");
                return AppInfo.ReadKeyValues(text.Split('\n'));
            }
        }

        public static UpdateCheckResult CheckVersion(out Version latest)
        {
            latest = null;
            try
            {
                latest = new Version(ReadVersionInformation()["version"]);
            }
            catch (WebException)
            {
                return UpdateCheckResult.ServerUnreachable;
            }
            return latest > typeof(UpdateHelper).Assembly.GetName().Version ? UpdateCheckResult.NewerVersion : UpdateCheckResult.LatestVersion;
        }

        /// <summary>
        /// Checks now and remembers when the server answered. A newer version is offered with
        /// its download page; "latest version" or "server unreachable" only when the user asked.
        /// </summary>
        public static void CheckNow(bool userAsked)
        {
            Version latest;
            UpdateCheckResult result = CheckVersion(out latest);
            if (result != UpdateCheckResult.ServerUnreachable)
            {
                // Saved at once: the trial's timer ends the program without closing the form.
                Settings.Default.LastUpdateCheck = DateTime.Now;
                Settings.Default.Save();
            }
            Version current = typeof(UpdateHelper).Assembly.GetName().Version;
            if (result == UpdateCheckResult.NewerVersion)
            {
                if (MessageBox.Show(string.Format(Translator.GetString("Update_NewerVersion"), latest, current), AppInfo.AppName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    Process.Start(LinkResources.ProductLink + "download/");
            }
            else if (userAsked)
            {
                AppInfo.ShowMessage(string.Format(Translator.GetString(result == UpdateCheckResult.LatestVersion ? "Update_LatestVersion" : "ServerUnreachable"), current));
            }
        }

        /// <summary>
        /// At start, with Check weekly on: checks when the last answered check is a week old.
        /// </summary>
        public static void InitializeCheckVersionWeek()
        {
            if (DateTime.Now - Settings.Default.LastUpdateCheck >= TimeSpan.FromDays(7))
                CheckNow(false);
        }
    }

    internal static class UpdateService
    {
        /// <summary>
        /// Once after start (timer3): keeps the price from the server's version information,
        /// which the Register menu's Buy item shows from the next start on.
        /// </summary>
        public static void updateFFMpegVersionInformation()
        {
            try
            {
                string price;
                if (UpdateHelper.ReadVersionInformation().TryGetValue("price", out price))
                {
                    Settings.Default.Price = price;
                    Settings.Default.Save();
                }
            }
            catch (WebException)
            {
            }
        }
    }
}
