/*
 * Loads a video into the rotate/flip editor and keeps the form's language, window placement and
 * title in step with saved settings. Opening a file stops both player helpers, then reads the
 * duration through FFMPEGInfo and builds one thumbnail for both previews. It then hands the file
 * to both helpers, reapplies the current rotation and flip modes through their button handlers,
 * and appends a row to batchTable. The language menu is built from the frmLanguage lists. Choosing
 * a language saves it and relaunches the executable. Window bounds go through Settings.Default and
 * are clamped when restored.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using VideoRotatorAndFlipper.Properties;
using MediaSlider;
using GlowButton;
using System.Web;
using App.Localization;

namespace VideoRotatorAndFlipper
{
    public partial class frmMain : CustomForm
    {
        private void OpenVideoFile(string file)
        {
            // A non-empty Filepath means an earlier file is loaded, so both players are stopped
            // through their click handlers, with null sender and args, before their file is
            // replaced.
            if (Filepath != string.Empty)
            {
                MPlayerHelperOrig.btnStop_Click(null, null);
                MPlayerHelperConv.btnStop_Click(null, null);
            }

            // Tag "PLAY" and the play images put both toolbar play buttons back in their idle
            // state, matching the stopped players.
            tsbPlayOriginal.Tag = "PLAY";
            tsbPlayConverted.Tag = "PLAY";
            tsbPlayOriginal.Image = ImageResources.media_play;
            tsbPlayConverted.Image = ImageResources.media_play_green;

            Filepath = file;
            RecentFilesMenu.AddRecentFile(file);
            filePathLabel.Text = file;
            FFMPEGInfo ffMpegInfo = new FFMPEGInfo(file);
            DurationMsecs = ffMpegInfo.DurationMsecs;
            DurationStr = ffMpegInfo.DurationStr;
            // The trim range is reset to the whole clip: for a 90500 ms video, StartTime is 0 and
            // EndTime and Duration are 90500.
            TimeWasSet = false;
            StartTime = 0;
            EndTime = DurationMsecs;
            Duration = DurationMsecs;
            // The thumbnail is sized to originalPreview and the same image is shown in
            // convertedPreview.
            ThumbnailBuilder vtHelper = new ThumbnailBuilder(file, ffMpegInfo.DurationMsecs, originalPreview.Width, originalPreview.Height);
            originalPreview.Image = vtHelper.VideoThumbnailImage;
            convertedPreview.Image = vtHelper.VideoThumbnailImage;
            // Old button highlights are cleared here; the handler calls further down set the
            // highlight for the current modes again.
            rotate180Button.BackColor = Color.Transparent;
            rotateLeftButton.BackColor = Color.Transparent;
            rotateRightButton.BackColor = Color.Transparent;
            flipHorizontalButton.BackColor = Color.Transparent;
            flipVerticalButton.BackColor = Color.Transparent;
            VideoThumbnailImage = vtHelper.VideoThumbnailImage;
            OnVideoLoaded();
            // The status bar shows its three labels with 0 and the full duration formatted by
            // TimeUpDownControl.MsecsToString.
            timeInfoLabel.Text = Translator.GetString("MainForm_StatusBarAudioLabel") + "     " +
                TimeUpDownControl.MsecsToString(0) + " - " +
                Translator.GetString("MainForm_StatusBarVideoLabel") + "     " + TimeUpDownControl.MsecsToString(DurationMsecs) + " - " +
                Translator.GetString("MainForm_StatusBarDurationLabel") + "     " + TimeUpDownControl.MsecsToString(DurationMsecs);

            // Every top-level control is made visible and every main toolbar item enabled, so
            // anything hidden or disabled earlier shows up once a file is open.
            foreach (Control c in this.Controls)
            {
                c.Visible = true;
            }

            foreach (ToolStripItem tsi in mainToolStrip.Items)
            {
                tsi.Enabled = true;
            }

            flipVerticalMenuItem.Enabled = true;
            flipHorizontalMenuItem.Enabled = true;
            menuItemFour.Enabled = true;
            menuItemThree.Enabled = true;

            // Both helpers get the same file and duration, so the original and converted players
            // play the same source.
            MPlayerHelperOrig.Filepath = file;
            MPlayerHelperConv.Filepath = file;
            MPlayerHelperOrig.DurationMsecs = DurationMsecs;
            MPlayerHelperConv.DurationMsecs = DurationMsecs;
            MPlayerHelperOrig.DurationStr = DurationStr;
            MPlayerHelperConv.DurationStr = DurationStr;

            originalPauseButton.Enabled = true;
            convertedPauseButton.Enabled = true;
            originalSlider.Value = 0;
            convertedSlider.Value = 0;
            // The slider maximum is in whole seconds, and integer division truncates: 90500 ms
            // gives 90.
            originalSlider.Maximum = DurationMsecs / 1000;
            convertedSlider.Maximum = DurationMsecs / 1000;
            // The current rotation mode picks its toolbar button; a mode outside the four listed
            // leaves rotbtn null.
            System.Windows.Forms.ToolStripButton rotbtn = null;
            if (CurrentRotationMode == RotationMode.RotNone)
            {
                rotbtn = btnRotateNone;
            }
            else if (CurrentRotationMode == RotationMode.RotLeft90)
            {
                rotbtn = rotateLeftButton;
            }
            else if (CurrentRotationMode == RotationMode.RotRight90)
            {
                rotbtn = rotateRightButton;
            }
            else if (CurrentRotationMode == RotationMode.Rot180)
            {
                rotbtn = rotate180Button;
            }

            System.Windows.Forms.ToolStripButton flipbtn = null;
            if (CurrentFlipMode == FlipMode.FlipNone)
            {
                flipbtn = btnFlipNone;
            }
            else if (CurrentFlipMode == FlipMode.FlipHorizontally)
            {
                flipbtn = flipHorizontalButton;
            }
            else if (CurrentFlipMode == FlipMode.FlipVetically)
            {
                flipbtn = flipVerticalButton;
            }
            // Calling the click handlers with the chosen buttons as sender reapplies the current
            // rotation and flip to the new file.
            OnRotateFlipButtonClick(rotbtn, null);
            OnFlipButtonClick(flipbtn, null);
            this.Invalidate();

            // Each open appends a new row, even for a file already in the table. Rotation and Flip
            // are stored as the enums' integer values, and currentItemIndex points at the new last
            // row.
            DataRow dr = batchTable.NewRow();
            dr["Filepath"] = file;
            dr["Video"] = "";
            dr["VideoThumbnail"] = null;
            dr["Rotation"] = (int)CurrentRotationMode;
            dr["Flip"] = (int)CurrentFlipMode;
            dr["Output"] = "";
            dr["CommandLineParams"] = "";
            dr["StartTime"] = 0;
            dr["EndTime"] = DurationMsecs;
            dr["DurationStr"] = ffMpegInfo;
            dr["DurationMsecs"] = DurationMsecs;
            batchTable.Rows.Add(dr);
            currentItemIndex = batchTable.Rows.Count - 1;
            isPreviewEnabled = true;

            // Previous and next are enabled only once the batch holds two or more rows.
            tsbPrevious.Enabled = (batchTable.Rows.Count > 1);
            tsbNext.Enabled = (batchTable.Rows.Count > 1);
        }

        private void OnVideoLoaded()
        {
        }

        private void OnRecentItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The recent-files entry text is used directly as the path to open.
            OpenVideoFile(e.ClickedItem.Text);
        }

        private void BuildLanguageMenu()
        {
            // Entries with index 0 to 24 go to languageMenuFirst and the rest to
            // languageMenuSecond. Each item's Tag holds its language code, and the item matching
            // the saved language starts checked.
            for (int i = 0; i < frmLanguage.LangCodes.Count; i++)
            {
                System.Windows.Forms.ToolStripMenuItem lang = new System.Windows.Forms.ToolStripMenuItem();
                lang.Text = frmLanguage.LangDesc[i];
                lang.Tag = frmLanguage.LangCodes[i];
                lang.Image = frmLanguage.LangImg[i];
                if (Settings.Default.Language == frmLanguage.LangCodes[i])
                {
                    lang.Checked = true;
                }
                lang.Click += new EventHandler(OnLanguageMenuItemClick);
                if (i < 25)
                {
                    this.languageMenuFirst.DropDownItems.Add(lang);
                }
                else
                {
                    int index = this.languageMenuSecond.DropDownItems.Add(lang);
                }
            }
        }

        private void OnLanguageMenuItemClick(object sender, EventArgs e)
        {
            System.Windows.Forms.ToolStripMenuItem lang = (System.Windows.Forms.ToolStripMenuItem)sender;
            // The code comes from the item's Tag, set in BuildLanguageMenu.
            string langcode = lang.Tag.ToString();
            ApplyLanguage(langcode);
            // Both submenus are scanned so that only the clicked item stays checked, whichever
            // submenu holds it.
            for (int i = 0; i < this.languageMenuFirst.DropDownItems.Count; i++)
            {
                System.Windows.Forms.ToolStripMenuItem lng = (System.Windows.Forms.ToolStripMenuItem)languageMenuFirst.DropDownItems[i];
                if (lng == lang)
                {
                    lng.Checked = true;
                }
                else
                {
                    lng.Checked = false;
                }
            }
            for (int i = 0; i < this.languageMenuSecond.DropDownItems.Count; i++)
            {
                System.Windows.Forms.ToolStripMenuItem lng = (System.Windows.Forms.ToolStripMenuItem)languageMenuSecond.DropDownItems[i];
                if (lng == lang)
                {
                    lng.Checked = true;
                }
                else
                {
                    lng.Checked = false;
                }
            }
        }

        private void ApplyLanguage(string langcode)
        {
            try
            {
                isChangingLanguage = true;
                // The new code is saved before StartExe so the relaunched process reads it at
                // startup. isChangingLanguage stays true while the switch and Exit run, and
                // finally resets it even if a step throws.
                Settings.Default.Language = langcode;
                frmLanguage.SetLanguage();
                Settings.Default.Save();
                AppInfo.StartExe(Application.ExecutablePath);
                System.Windows.Forms.Application.Exit();
            }
            finally
            {
                isChangingLanguage = false;
            }
        }

        private void SaveWindowState()
        {
            // Bounds are saved even when maximized, so the stored values are whatever the form
            // reports at that moment.
            Settings.Default.Maximized = this.WindowState == System.Windows.Forms.FormWindowState.Maximized;
            Settings.Default.Left = this.Left;
            Settings.Default.Top = this.Top;
            Settings.Default.Width = this.Width;
            Settings.Default.Height = this.Height;
            Settings.Default.Save();
        }

        private void RestoreWindowState()
        {
            if (Settings.Default.Maximized)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }
            else
            {
                // -1 marks a setting with no stored value, and the form's current size or position
                // is kept for it.
                if (Settings.Default.Width != -1) this.Width = Settings.Default.Width;
                if (Settings.Default.Height != -1) this.Height = Settings.Default.Height;
                if (Settings.Default.Left != -1) this.Left = Settings.Default.Left;
                if (Settings.Default.Top != -1) this.Top = Settings.Default.Top;
            }
            // Clamping runs in both branches: the form is at least 300 by 300, and a stored Left
            // of -8 becomes 0.
            if (this.Width < 300) this.Width = 300;
            if (this.Height < 300) this.Height = 300;
            if (this.Top < 0) this.Top = 0;
            if (this.Left < 0) this.Left = 0;
            base.Show();
            this.BringToFront();
            this.Visible = true;
        }

        private void UpdateAppVersion()
        {
            string reg = string.Empty;
            // With neither flag set, the suffix depends on whether frmAbout.LDT is empty. Demo
            // mode is checked before batch running, so it wins when both are true.
            if (!isDemoMode && !isBatchRunning)
            {
                if (frmAbout.LDT == string.Empty)
                {
                    reg += " - " + Translator.GetString("TrialVersion");
                }
                else
                {
                    reg += " - " + Translator.GetString("DonationVersionExpired");
                }
            }
            else
            {
                if (isDemoMode)
                {
                    reg += " - " + Translator.GetString("DonationVersion");
                }
                else if (isBatchRunning)
                {
                    reg += " - " + Translator.GetString("PaidVersion");
                }
            }
            // Only the suffix is uppercased; AppInfo.AppName keeps its own casing.
            this.Text = AppInfo.AppName + reg.ToUpper();
        }
    }
}
