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
        /// Makes a short clip with ffmpeg (a test pattern, which no rotation or flip leaves
        /// unchanged, and a tone) in the tests' folder.
        /// </summary>
        public static string MakeClip(string name, int seconds = 3, int width = 320, int height = 240)
        {
            Init();
            string path = Path.Combine(Home, name);
            if (!File.Exists(path))
            {
                Run("ffmpeg", "-hide_banner -loglevel error -y -f lavfi -i testsrc=duration=" + seconds + ":size=" + width + "x" + height +
                    ":rate=25 -f lavfi -i sine=duration=" + seconds + " -c:v libx264 -pix_fmt yuv420p -c:a aac -shortest \"" + path + "\"");
            }
            return path;
        }

        /// <summary>
        /// Runs a command, waits for it and returns its standard output.
        /// </summary>
        public static string Run(string file, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, args);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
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
