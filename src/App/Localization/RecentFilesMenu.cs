/*
 * Keeps a most-recent-first list of file paths in the OpenRecent setting, stored as one string
 * with each path followed by "*" and a CRLF, and mirrors it in the main form's tsdbOpen drop-down.
 * AddRecentFile moves or inserts a path at the front and then rebuilds both the drop-down and the
 * setting.
 */
using System;
using System.Web.Configuration;
using System.Windows.Forms;
using System.Collections.Generic;
using VideoRotatorAndFlipper;
using VideoRotatorAndFlipper.Properties;

namespace App.Localization
{
    class RecentFilesMenu
    {
        public static  void PopulateOpenRecentMenu()
        {
            // RemoveEmptyEntries makes an empty setting yield no paths.
            string[] recentFiles = Settings.Default.OpenRecent.Split(new string[] { "*" + '\r'.ToString() + '\n'.ToString() }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var recentFile in recentFiles)
            {
                frmMain.Instance.tsdbOpen.DropDownItems.Add(recentFile);

            }
        }

        public static  void AddRecentFile(string filepath)
        {
            string[] recentFiles = Settings.Default.OpenRecent.Split(new string[] { "*" + '\r'.ToString() + '\n'.ToString() }, StringSplitOptions.RemoveEmptyEntries);
            List<string> recentList = ToStringList(recentFiles);
            // An existing path is removed first, so it appears once, at the top.
            if (recentList.IndexOf(filepath) >= 0)
            {
                recentList.RemoveAt(recentList.IndexOf(filepath));
            }
            recentList.Insert(0, filepath);

            frmMain.Instance.tsdbOpen.DropDownItems.Clear();

            string openRecent = "";

            for (int i = 0; i < recentList.Count; i++)
            {
                // Stopping past index 12 keeps at most 13 paths, shown and saved.
                if (i > 12)
                    break;
                frmMain.Instance.tsdbOpen.DropDownItems.Add(recentList[i]);
                openRecent += recentList[i] + "*" + '\r'.ToString() + '\n'.ToString();
            }
            Settings.Default.OpenRecent = openRecent;
        }

        /// <summary>
        /// Copies the array into a new list in the same order.
        /// </summary>
        public static  List<string> ToStringList(string[] items)
        {
            List<string> list = new List<string>();
            for (int i = 0; i < items.Length; i++)
            {
                list.Add(items[i]);
            }
            return list;
        }

    }
}
