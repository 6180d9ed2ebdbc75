using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using VideoRotatorAndFlipper;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VideoRotatorAndFlipper.Tests
{
    /// <summary>
    /// Keeps the tests' settings and temporary files out of the user's own, and starts the
    /// program's own start-up pieces once.
    /// </summary>
    internal static class TestApp
    {
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "vrf-tests-" + Process.GetCurrentProcess().Id);
        public static readonly string BinDir = Application.StartupPath;
        public static readonly string StandinLog = Path.Combine(Home, "standin.log");

        static TestApp()
        {
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, "data"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, "config"));
            Environment.SetEnvironmentVariable("STANDIN_LOG", StandinLog);
            Environment.SetEnvironmentVariable("PATH", BinDir + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            AppInitializer.CreateTempFolders();
            frmLanguage.SetLanguages();
            frmLanguage.SetLanguage();
            SettingsLoader.LoadProfiles();
        }

        public static void Init() { }

        /// <summary>
        /// Shows the main window as the program's start does, and lets it load.
        /// </summary>
        public static frmMain ShowMain()
        {
            Init();
            frmMain form = new frmMain();
            form.Show();
            Pump();
            return form;
        }

        public static void Pump()
        {
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the built program as a user would, with the test's settings folder.
        /// </summary>
        public static Process RunProgram(string args)
        {
            Init();
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(BinDir, "VideoRotatorAndFlipper.exe") + "\" " + args);
            info.UseShellExecute = false;
            info.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(BinDir, "liburlopen.so");
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            return Process.Start(info);
        }
    }
}
