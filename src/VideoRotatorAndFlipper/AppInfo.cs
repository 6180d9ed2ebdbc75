using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// What the program knows of itself: its name, the command line, the contact address, and
    /// the messages it shows.
    /// </summary>
    internal static class AppInfo
    {
        public static string[] Args = new string[0];
        public static string AppName = "Video Rotator and Flipper";
        public static string ApplicationTitle = AppName;
        public static string ContactEmail = "";
        public static bool Is64Bit = Environment.Is64BitOperatingSystem;

        public static string VideoFileFilter = "Video Files|*.mp4;*.m4v;*.mov;*.avi;*.mkv;*.wmv;*.mpg;*.mpeg;*.flv;*.webm;*.3gp;*.ts;*.mts;*.vob;*.ogv|All Files|*.*";

        /// <summary>
        /// Reads the program's name and contact address from AppInfo.txt beside the program
        /// ("key=value" lines).
        /// </summary>
        public static void ReadRawText()
        {
            string path = Path.Combine(Application.StartupPath, "AppInfo.txt");
            foreach (KeyValuePair<string, string> pair in ReadKeyValues(File.ReadAllLines(path)))
            {
                if (pair.Key == "AppName") AppName = ApplicationTitle = pair.Value;
                else if (pair.Key == "ContactEmail") ContactEmail = pair.Value;
            }
        }

        /// <summary>
        /// The values of "key=value" lines (AppInfo.txt, the product server's version file).
        /// </summary>
        public static Dictionary<string, string> ReadKeyValues(string[] lines)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in lines)
            {
                int eq = line.IndexOf('=');
                if (eq <= 0) continue;
                values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            return values;
        }

        /// <summary>
        /// Starts the program again. Under Mono a .exe is not a native program, so the runtime
        /// that runs this one starts it.
        /// </summary>
        public static void StartExe(string exePath)
        {
            if (Type.GetType("Mono.Runtime") != null)
            {
                Process.Start(new ProcessStartInfo("mono", "\"" + exePath + "\"") { UseShellExecute = false });
            }
            else
            {
                Process.Start(exePath);
            }
        }

        public static bool IsVideoFile(string path)
        {
            string[] patterns = VideoFileFilter.Split('|')[1].Split(';');
            return Array.IndexOf(patterns, "*" + Path.GetExtension(path).ToLowerInvariant()) >= 0;
        }

        public static bool IsOutputPathValid(string path)
        {
            try
            {
                return path.Trim() != string.Empty && Path.IsPathRooted(path) && path.IndexOfAny(Path.GetInvalidPathChars()) < 0;
            }
            catch
            {
                return false;
            }
        }

        public static void ShowError(Exception ex)
        {
            ShowError(ex.Message);
        }

        public static void ShowError(string message)
        {
            MessageBox.Show(message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowError(string message, Exception ex)
        {
            ShowError(message + Environment.NewLine + ex.Message);
        }

        public static void ShowMessage(string message)
        {
            MessageBox.Show(message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
