using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// Makes the folder the program keeps its temporary files in (thumbnails, normalize passes).
    /// </summary>
    internal static class AppInitializer
    {
        public static string TempFolder = Path.Combine(Path.GetTempPath(), "VideoRotatorAndFlipper");

        public static void CreateTempFolders()
        {
            Directory.CreateDirectory(TempFolder);
        }
    }

    /// <summary>
    /// Runs when the process ends: removes the temporary files.
    /// </summary>
    internal static class ExitHandler
    {
        public static void OnExit(object sender, EventArgs e)
        {
            try
            {
                foreach (string file in Directory.GetFiles(AppInitializer.TempFolder))
                {
                    File.Delete(file);
                }
            }
            catch { }
        }
    }

    /// <summary>
    /// Loads the output-format profiles that ship beside the program (Profiles.xml: Name,
    /// Extension and Parameters of each format), then runs the main window.
    /// </summary>
    internal static class SettingsLoader
    {
        public static DataTable Profiles;

        public static void LoadProfiles()
        {
            DataSet ds = new DataSet();
            ds.ReadXml(Path.Combine(Application.StartupPath, "Profiles.xml"));
            Profiles = ds.Tables[0];
        }

        public static void LoadProfilesAndRun()
        {
            LoadProfiles();
            Application.Run(new frmMain());
        }
    }
}
