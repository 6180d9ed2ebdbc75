/*
 * Sets up the main form, keeps its saved settings in step with its menus, and turns the chosen
 * rotation and flip into a preview and into player and converter arguments. On load, OnFormLoad
 * wires the background conversion worker and then calls ApplyInitialState, which builds menus,
 * stops leftover player and converter processes, prepares the players, restores options, creates
 * the batch table and replays the saved rotate and flip buttons. OnRotateFlipButtonClick records
 * the chosen rotation, redraws the rotated and flipped thumbnail, and calls ApplyConversionArgs to
 * rebuild the extra arguments shared by the converted-preview player and the converter.
 * OnFormClosing writes several of these options back to settings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using VideoRotatorAndFlipper.Properties;
using MediaSlider;
using App.Localization;

namespace VideoRotatorAndFlipper
{
    public partial class frmMain : CustomForm
    {
        //Initialize all contros and settings
        void ApplyInitialState()
        {
            //Set title text
            this.Icon = ImageResources.simple_video_flip_and_rotate;
            this.Text = AppInfo.ApplicationTitle;

            // Renderer, language menu, window state and recent-files menu are set up before any
            // file is opened, so the later steps work on a fully built menu strip.
            SetToolstripRenderer();
            BuildLanguageMenu();
            RestoreWindowState();
            RecentFilesMenu.PopulateOpenRecentMenu();

            //Tasks if no file is present
            if (Filepath == string.Empty)
            {
                // With no file loaded, every top-level control except the player frame, the
                // properties panel and the two rotate and flip strips is hidden.
                foreach (var c in this.Controls)
                    if (!((c as Control).Name == "playerFrame" ||
                        (c as Control).Name == "pnlProperties" ||
                        c == rotateToolStrip ||
                        c == flipToolStrip))
                        (c as Control).Visible = false;
                // Of the main toolstrip, only Save As and batch rotate stay enabled; every other
                // item is disabled until a video is loaded.
                foreach (var t in mainToolStrip.Items)
                    if (!((t as ToolStripItem).Name == "saveAsToolStripMenuItem" ||
                        (t as ToolStripItem).Name == "tsbBatchRotate" ||
                        t == tsbBatchRotate))
                        (t as ToolStripItem).Enabled = false;
            }

            // Any MPlayer or FFmpeg process still held by these helpers is killed before
            // SetupMplayers creates new ones; a process that has already exited makes Kill throw,
            // and that exception is swallowed so start-up goes on.
            if (MPlayerHelperOrig != null && MPlayerHelperOrig.psMPlayer != null)
                try
                {
                    MPlayerHelperOrig.psMPlayer.Kill();
                }
                catch { }
            if (MPlayerHelperConv != null && MPlayerHelperConv.psMPlayer != null)
                try
                {
                    MPlayerHelperConv.psMPlayer.Kill();
                }
                catch { }
            if (FFMpegConverter != null && FFMpegConverter.psFFMpeg != null)
                try
                {
                    FFMpegConverter.psFFMpeg.Kill();
                }
                catch { }

            //Setup media player controls
            SetupMplayers();

            //Tasks if file is present            
            if (Filepath != string.Empty)
            {
                //Add new file information
                OpenVideoFile(Filepath);
            }

            //Add 'When Finished' items
            ToolStripItem amWhenFinished1 = menuWhenFinished.DropDownItems.Add(Resources.frmmain_gotooutputlocation);
            // Nine items are added in a fixed order, and Settings.Default.WhenFinishedIndex is a
            // position in this list, so reordering or inserting items changes which saved choice
            // gets checked.
            ToolStripItem amWhenFinished2 = menuWhenFinished.DropDownItems.Add(Resources.frmmain_opengenerated);
            ToolStripItem amWhenFinished3 = menuWhenFinished.DropDownItems.Add(Resources.frmmain_automaticallydownload);

            menuWhenFinished.DropDownItems.Add(Resources.frmmain_afterbatchrotationflipping);

            //Add 'When Finished' items
            menuWhenFinished.DropDownItems.Add(Resources.frmmain_goto);
            menuWhenFinished.DropDownItems.Add(Resources.frmmain_close);

            //Add 'When Finished' items
            ToolStripItem amWhenFinished8 = menuWhenFinished.DropDownItems.Add(Resources.frmmain_checkforupdatesonstartup);
            ToolStripItem amWhenFinished9 = menuWhenFinished.DropDownItems.Add(Resources.frmmain_showensureallvideos);
            // Each item is cast to ToolStripMenuItem in the loop below and is handled by
            // OnShutdownMenuItemClick.
            ToolStripItem amWhenFinished10 = menuWhenFinished.DropDownItems.Add(Resources.frmmain_showbatchrotationandflippingcompleted);

            //Add click event for 'When Finished' items
            foreach (ToolStripMenuItem tsiWhenFinished in menuWhenFinished.DropDownItems)
                tsiWhenFinished.Click += new EventHandler(OnShutdownMenuItemClick);
            //Set from settings
            if (Settings.Default.WhenFinishedIndex != -1)
            {
                // A stored index of -1 means no item is checked; any other value is used directly
                // as a position among the nine items added above.
                ToolStripMenuItem tsmiWhenFinishedItem = (ToolStripMenuItem)menuWhenFinished.DropDownItems[Settings.Default.WhenFinishedIndex];
                tsmiWhenFinishedItem.Checked = true;
            }

            //Test is already registered
            batchFilesMenuItem.Visible = frmAbout.LDT == string.Empty;
            //Make other items visible
            batchStartMenuItem.Visible = frmAbout.LDT == string.Empty;
            // The Start item only gets the price added when its text does not already end with it,
            // so running this setup again does not add the price twice.
            batchStopMenuItem.Visible = frmPurchase.RenMove;
            //Add price to string
            if (Settings.Default.Price != String.Empty && !batchStartMenuItem.Text.EndsWith(Settings.Default.Price))
                batchStartMenuItem.Text = batchStartMenuItem.Text + Resources.frmmain_lastupdatecost + Settings.Default.Price;

            //Choose which version of ffmpeg utility to load
            if (Settings.Default.FFMPEG64Bit == 0)
            {
                // FFMPEG64Bit 0 picks the build from AppInfo.Is64Bit, 1 forces 64-bit and 2 forces
                // 32-bit; any other value calls neither handler. The click handlers are called
                // with null sender and args.
                if (AppInfo.Is64Bit)
                    tsm64BitToolStripMenuItem_Click(null, null);
                else
                    tsm32BitToolStripMenuItem_Click(null, null);
            }
            else if (Settings.Default.FFMPEG64Bit == 1)
            {
                tsm64BitToolStripMenuItem_Click(null, null);
            }
            else if (Settings.Default.FFMPEG64Bit == 2)
            {
                tsm32BitToolStripMenuItem_Click(null, null);
            }
            //Set 'Options' Settings
            menuCopyExif.Checked = Settings.Default.CopyEXIF;
            // Each option menu item is checked from its own setting; the item names differ from
            // the settings they mirror, so the mapping here is the one to keep when editing.
            menuKeepCreationDate.Checked = Settings.Default.KeepCreationDate;
            forumMenuItem.Checked = Settings.Default.KeepLastModDate;
            menuCheckWeekly.Checked = Settings.Default.CheckWeek;
            donateHelpMenuItem.Checked = Settings.Default.ShowMessageOnSucess;
            helpAboutMenuItem.Checked = Settings.Default.ShowBatchResultWindow;
            // The saved ints are cast straight to the enums and later decide which buttons are
            // replayed below.
            CurrentFlipMode = (FlipMode)Settings.Default.FlipMode;
            CurrentRotationMode = (RotationMode)Settings.Default.RotateMode;

            //Create DataTable
            DataColumn dcFilename = batchTable.Columns.Add(StringConstants.sConst036, typeof(string));
            // The batch table keeps, per video, its name, path, output format, rotate and flip
            // modes stored as ints, status text, size, media info and audio channel count; the
            // rotate and flip columns are updated by OnRotateFlipButtonClick for the current row.
            DataColumn dcPath = batchTable.Columns.Add(StringConstants.sConst037, typeof(string));
            DataColumn dcOutputFormat = batchTable.Columns.Add(StringConstants.sConst038, typeof(OutputFormatResult));
            DataColumn dcRotateMode = batchTable.Columns.Add(StringConstants.sConst039, typeof(int));
            DataColumn dcFlipMode = batchTable.Columns.Add(StringConstants.sConst040, typeof(int));
            DataColumn dcNotTransform = batchTable.Columns.Add(StringConstants.sConst041, typeof(string));
            DataColumn dcError = batchTable.Columns.Add(StringConstants.sConst042, typeof(string));
            DataColumn dcMediaHeight = batchTable.Columns.Add(StringConstants.sConst389, typeof(int));
            DataColumn dcMediaWidth = batchTable.Columns.Add(StringConstants.sConst403, typeof(int));
            DataColumn dcMediaInfo = batchTable.Columns.Add(StringConstants.sConst391, typeof(FFMPEGInfo));
            DataColumn dcAudioChannelInfo = batchTable.Columns.Add(StringConstants.sConst392, typeof(int));

            //Set Rotation Mode
            ToolStripButton tsbRot = null;
            // Maps the restored rotation mode back to its button, so the button click below both
            // highlights the button and applies the mode.
            if (CurrentRotationMode == RotationMode.RotNone)
                tsbRot = btnRotateNone;
            else if (CurrentRotationMode == RotationMode.RotLeft90)
                tsbRot = rotateLeftButton;
            else if (CurrentRotationMode == RotationMode.RotRight90)
                tsbRot = rotateRightButton;
            else if (CurrentRotationMode == RotationMode.Rot180)
                tsbRot = rotate180Button;
            //Set flip mode
            ToolStripButton tsbFlip = null;
            if (CurrentFlipMode == FlipMode.FlipNone)
                tsbFlip = btnFlipNone;
            else if (CurrentFlipMode == FlipMode.FlipHorizontally)
                tsbFlip = flipHorizontalButton;
            else if (CurrentFlipMode == FlipMode.FlipVetically)
                tsbFlip = flipVerticalButton;

            //Perform Rotate/Flip click
            OnRotateFlipButtonClick(tsbRot, null);
            // Rotation is replayed before flip, and each handler applies its own mode; both go
            // through the same code paths as a user click.
            OnFlipButtonClick(tsbFlip, null);
            //Set prevent sleep option
            downloadMenuItem.Checked = Settings.Default.PreventSleep;
            // Sleep prevention starts only when the setting is on; this code has no matching call
            // that turns it off.
            if (Settings.Default.PreventSleep)
                SleepPreventer.PreventSleep();
        }

        //Paint background
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            // With no file loaded, the prompt text is drawn centred on the form. Example: on an
            // 800×600 form, text 200×30 starts at (300, 285).
            if (Filepath == string.Empty)
            {
                // The font is created on each paint and disposed by the using block.
                using (System.Drawing.Font font = new System.Drawing.Font(FontFamily.GenericSansSerif, 18))
                {
                    SizeF textSize = e.Graphics.MeasureString(Resources.frmmain_loadavideo, font);
                    e.Graphics.DrawString(Resources.frmmain_loadavideo, font, Brushes.Black, new PointF((this.Width / 2) - (int)(textSize.Width / 2), (this.Height / 2) - (textSize.Height / 2)));
                }
            }
        }

        //Initialize all
        private void OnFormLoad(object sender, EventArgs e)
        {
            //Set worker function for async task
            conversionWorker.DoWork += new DoWorkEventHandler(bw_DoWork);
            // The completion and progress handlers are wired, and progress reporting and
            // cancellation turned on, before anything can start the worker.
            conversionWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            conversionWorker.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
            conversionWorker.WorkerReportsProgress = true;
            conversionWorker.WorkerSupportsCancellation = true;

            //Main controls and settings
            ApplyInitialState();
            // ApplyInitialState has created the players by now, so the version update and the
            // later file open can use them.
            UpdateAppVersion();

            //Check for updates if set
            if (VideoRotatorAndFlipper.Properties.Settings.Default.CheckWeek)
                UpdateHelper.InitializeCheckVersionWeek();

            //Obtain file from command line is program executed from it
            if (AppInfo.Args.Length > 0 &&
                System.IO.File.Exists(AppInfo.Args[0]))
                OpenVideoFile(AppInfo.Args[0]);

            //Resize Controls
            ResizeControls();
        }

        //Close form 
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            //Save all settings
            Settings.Default.CheckWeek = menuCheckWeekly.Checked;
            // Writes back the weekly-check, message, batch-result, flip, rotate and prevent-sleep
            // choices and the window state, then saves settings once at the end.
            Settings.Default.ShowMessageOnSucess = donateHelpMenuItem.Checked;
            Settings.Default.ShowBatchResultWindow = helpAboutMenuItem.Checked;
            Settings.Default.FlipMode = (int)CurrentFlipMode;
            Settings.Default.RotateMode = (int)CurrentRotationMode;
            Settings.Default.PreventSleep = downloadMenuItem.Checked;
            SaveWindowState();

            Settings.Default.Save();
        }

        /// <summary>
        /// Each of these five handlers passes its click straight to the matching MenuActions
        /// command.
        /// </summary>
        private void OnMenuCommandOneClick(object sender, EventArgs e)
        {
            MenuActions.RunCommandOne();
        }

        private void OnMenuCommandTwoClick(object sender, EventArgs e)
        {
            MenuActions.RunCommandTwo();
        }

        private void OnMenuCommandThreeClick(object sender, EventArgs e)
        {
            MenuActions.RunCommandThree();
        }

        private void OnMenuCommandFourClick(object sender, EventArgs e)
        {
            MenuActions.RunCommandFour();
        }

        private void OnMenuCommandFiveClick(object sender, EventArgs e)
        {
            MenuActions.RunCommandFive();
        }

        /// <summary>
        /// Handles the four rotate buttons and is also called by ApplyInitialState; the sender must
        /// be one of these buttons, since it is cast to ToolStripButton and its BackColor is set.
        /// </summary>
        void OnRotateFlipButtonClick(object ob1, EventArgs e1)
        {
            //Message
            if (VideoRotatorAndFlipper.Properties.Settings.Default.MsgPressRotateButton &&
                isPreviewEnabled)
            {
                // The notice shows only while the preview is enabled and the setting allows it;
                // ticking its checkbox turns the setting off and saves it at once.
                frmMsgCheckBox frmMsgCB = new frmMsgCheckBox(frmMsgCheckBox.MsgModeEnum.RotateMsg, Resources.frmmain_unlikeavideotrimmerorcutter);
                DialogResult res = frmMsgCB.ShowDialog();
                Settings.Default.MsgPressRotateButton = !frmMsgCB.chkDoNotShowAgain.Checked;
                Settings.Default.Save();
            }
            // The preview is marked disabled on every click, so the notice appears at most once
            // until something sets the flag again.
            isPreviewEnabled = false;

            //Get the button
            ToolStripButton ts = ((ToolStripButton)ob1);

            //Get the old back color
            Color oldBackColor = ts.BackColor;

            //Set all to transparent
            rotate180Button.BackColor = Color.Transparent;
            // Only one rotate button is highlighted at a time: all four are cleared, then the
            // clicked one is tinted.
            rotateLeftButton.BackColor = Color.Transparent;
            rotateRightButton.BackColor = Color.Transparent;
            btnRotateNone.BackColor = Color.Transparent;

            //Set the clicked one
            ts.BackColor = Color.FromArgb(192, 192, 255);

            //Do not perform flip if there is not file present
            if (Filepath == string.Empty)
            {
                // With no file loaded, only the mode is recorded; there is no thumbnail to
                // transform and no arguments to build.
                if (ts == rotate180Button)
                    CurrentRotationMode = RotationMode.Rot180;
                else if (ts == rotateLeftButton)
                    CurrentRotationMode = RotationMode.RotLeft90;
                else if (ts == rotateRightButton)
                    CurrentRotationMode = RotationMode.RotRight90;
                else if (ts == btnRotateNone)
                    CurrentRotationMode = RotationMode.RotNone;
            }
            else
            {
                // RotateFlip changes the image it is called on, so it works on a clone and the
                // stored thumbnail stays untransformed for the next click.
                Image imgThumb = (Image)VideoThumbnailImage.Clone();
                if (ts == rotate180Button)
                {
                    CurrentRotationMode = RotationMode.Rot180;
                    imgThumb.RotateFlip(RotateFlipType.Rotate180FlipNone);
                }
                else if (ts == rotateLeftButton)
                {
                    CurrentRotationMode = RotationMode.RotLeft90;
                    // Left 90 is done as a 270° clockwise turn; a 640×480 thumbnail becomes
                    // 480×640.
                    imgThumb.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }
                else if (ts == rotateRightButton)
                {
                    CurrentRotationMode = RotationMode.RotRight90;
                    imgThumb.RotateFlip(RotateFlipType.Rotate90FlipNone);
                }
                else if (ts == btnRotateNone)
                    CurrentRotationMode = RotationMode.RotNone;

                // The flip is applied after the rotation, using the flip mode already in effect.
                if (CurrentFlipMode == FlipMode.FlipHorizontally)
                {
                    imgThumb.RotateFlip(RotateFlipType.RotateNoneFlipX);
                }
                else if (CurrentFlipMode == FlipMode.FlipVetically)
                {
                    // Rotate180FlipX gives the same result as a vertical flip.
                    imgThumb.RotateFlip(RotateFlipType.Rotate180FlipX);
                }
                // The previous converted preview image is kept so it can be disposed once it has
                // been replaced.
                Image oldImage = convertedPreview.Image;
                convertedPreview.Image = imgThumb;
                // The untransformed thumbnail is shared with the original preview and stays.
                if (oldImage != null && oldImage != VideoThumbnailImage) oldImage.Dispose();
                // The player and converter arguments are rebuilt from the new mode before the
                // batch row is updated.
                ApplyConversionArgs();

                //Set rotate mode in the table
                if (batchTable.Rows.Count > 0)
                {
                    // When the batch table has rows, both modes are stored as ints in the row at
                    // currentItemIndex, so that index must point to an existing row.
                    batchTable.Rows[currentItemIndex][StringConstants.sConst039] = (int)CurrentRotationMode;
                    batchTable.Rows[currentItemIndex][StringConstants.sConst040] = (int)CurrentFlipMode;
                }
            }
        }

        /// <summary>
        /// Rebuilds both argument strings from scratch on each call: rotation first, then flip,
        /// then a seek if the converted player is stopped or paused.
        /// </summary>
        private void ApplyConversionArgs()
        {
            MPlayerHelperConv.ExtraArgs = "";            
            VideoRotatorAndFlipper.FFMpegConverter.ExtraArgs = "";

            // RotNone adds no rotation text, which leaves the MPlayer string empty; the flip step
            // below checks for that.
            if (CurrentRotationMode == RotationMode.Rot180)
            {
                MPlayerHelperConv.ExtraArgs += string.Format(StringConstants.sConst194, StringConstants.sConst195);
                VideoRotatorAndFlipper.FFMpegConverter.ExtraArgs += string.Format(StringConstants.sConst218, StringConstants.sConst219);
            }
            else if (CurrentRotationMode == RotationMode.RotLeft90)
            {
                MPlayerHelperConv.ExtraArgs = string.Format(StringConstants.sConst196, StringConstants.sConst197);
                VideoRotatorAndFlipper.FFMpegConverter.ExtraArgs += string.Format(StringConstants.sConst218, StringConstants.sConst220);
            }
            else if (CurrentRotationMode == RotationMode.RotRight90)
            {
                MPlayerHelperConv.ExtraArgs = string.Format(StringConstants.sConst198, StringConstants.sConst199);
                VideoRotatorAndFlipper.FFMpegConverter.ExtraArgs += string.Format(StringConstants.sConst218, StringConstants.sConst221);
            }

            if (CurrentFlipMode == FlipMode.FlipHorizontally)
            {
                // An empty MPlayer string means no rotation was added, so the first form of prefix
                // is used; otherwise the second joins the flip to the rotation. The converter
                // string follows the MPlayer check rather than its own.
                if (MPlayerHelperConv.ExtraArgs == string.Empty)
                {
                    MPlayerHelperConv.ExtraArgs += StringConstants.sConst222;
                    VideoRotatorAndFlipper.FFMpegConverter.ExtraArgs += StringConstants.sConst222;
                }
                else
                {
                    MPlayerHelperConv.ExtraArgs += StringConstants.sConst200;
                    VideoRotatorAndFlipper.FFMpegConverter.ExtraArgs +=  StringConstants.sConst200;
                }
                // The flip text differs between the two strings, so MPlayer and the converter each
                // get their own constant.
                MPlayerHelperConv.ExtraArgs += StringConstants.sConst201;
                VideoRotatorAndFlipper.FFMpegConverter.ExtraArgs += StringConstants.sConst203;
            }
            else if (CurrentFlipMode == FlipMode.FlipVetically)
            {
                if (MPlayerHelperConv.ExtraArgs == string.Empty)
                {
                    MPlayerHelperConv.ExtraArgs += StringConstants.sConst222;
                    VideoRotatorAndFlipper.FFMpegConverter.ExtraArgs += StringConstants.sConst222;
                }
                else
                {
                    MPlayerHelperConv.ExtraArgs += StringConstants.sConst200;
                    VideoRotatorAndFlipper.FFMpegConverter.ExtraArgs += StringConstants.sConst200;
                }
                MPlayerHelperConv.ExtraArgs += StringConstants.sConst040;
                VideoRotatorAndFlipper.FFMpegConverter.ExtraArgs += StringConstants.sConst224;
            }

            //Seek to the position of slider, if player is in the stopped or paused state
            if (MPlayerHelperConv.PlayerState == MPlayerHelper.PlayerStateEnum.Stopped || MPlayerHelperConv.PlayerState == MPlayerHelper.PlayerStateEnum.Paused)
            {
                // The slider value is read before the player is stopped, so the seek below goes
                // back to the position shown on the slider.
                int nSeekPos = convertedSlider.Value;
                bool bWasPlaying = false;
                if (MPlayerHelperConv.PlayerState == MPlayerHelper.PlayerStateEnum.Playing)
                    bWasPlaying = true;

                // The converted player is stopped and then sought to the saved position; this
                // block runs only when the player is stopped or paused, so a playing preview is
                // left alone here.
                MPlayerHelperConv.btnStop_Click(null, null);    //Stop MPlayer
                if (bWasPlaying)
                    MPlayerHelperConv.btnPlay_Click(null, null);    //Play if was playing

                MPlayerHelperConv.SeekPosition(nSeekPos);
            }
        }
    }
}
