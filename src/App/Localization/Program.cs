/*
 * Starts the Windows Forms application. It enables visual styles, creates temp folders, hooks an
 * exit handler on process exit and applies the language settings. If the first argument starts
 * with "-itemid=", it opens a support page in the browser with the URL-encoded contact email;
 * otherwise it stores the arguments and loads profiles.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Web;
using VideoRotatorAndFlipper;

namespace App.Localization
{
    static class Launcher
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            AppInitializer.CreateTempFolders();

            AppDomain.CurrentDomain.ProcessExit += new EventHandler(ExitHandler.OnExit);

            frmLanguage.SetLanguages();
            frmLanguage.SetLanguage();

            // Only the first argument is checked, and only for this prefix; in any other case all
            // arguments are kept in AppInfo.Args.
            if (args.Length > 0 && args[0].StartsWith("-itemid="))
            {
                AppInfo.ReadRawText();
                Process.Start("http://software.belbenex-software.com/support/?code=" + HttpUtility.UrlEncode(AppInfo.ContactEmail));
            }
            else
            {
                AppInfo.Args = args;

                SettingsLoader.LoadProfilesAndRun();
            }
        }
    }
}
