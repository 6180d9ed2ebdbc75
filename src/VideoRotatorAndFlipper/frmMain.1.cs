/*
 * Holds much of the main window's state and handlers. That state is a queue of videos in
 * batchTable with the shown one at currentItemIndex, the current rotation, flip and cut in
 * milliseconds, two player helpers for the original and converted previews, and the flags of an
 * encoder run. Opening files, dropping them and moving through the queue all go through
 * OpenVideoFile. A flip change is redrawn through the rotate handler. A conversion runs the FFMPEG
 * process on a BackgroundWorker: bw_DoWork starts it and waits, progress goes to the progress
 * window's bars, and an error exit lands in errstr.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using VideoRotatorAndFlipper.Properties;

namespace VideoRotatorAndFlipper
{
    public partial class frmMain : CustomForm
    {
        /// <summary>
        /// Queue rows store these modes as ints, and ShowQueueItem casts them back, so reordering
        /// the members changes what a stored row means.
        /// </summary>
        public enum RotationMode { RotNone, RotLeft90, RotRight90, Rot180 }
        /// <summary>
        /// These values are cast back from queue rows in the same way; FlipVetically is the
        /// vertical flip.
        /// </summary>
        public enum FlipMode { FlipNone, FlipHorizontally, FlipVetically }

        /// <summary>
        /// Set by the constructor to the latest frmMain built, so other code can reach the window.
        /// </summary>
        public static frmMain Instance;

        /// <summary>
        /// Empty means no video is loaded: the flip handler and AddFilesClicked test for it, and
        /// ClearClicked puts it back.
        /// </summary>
        internal string Filepath = string.Empty;
        internal MPlayerHelper MPlayerHelperOrig;
        internal MPlayerHelper MPlayerHelperConv;
        /// <summary>
        /// Length of the loaded video in milliseconds; ShowQueueItem compares a row's end time with
        /// it to tell a full-length row from a cut one.
        /// </summary>
        private int DurationMsecs;
        private string DurationStr;
        /// <summary>
        /// True when the cut differs from the whole video; in ShowQueueItem, a start of 0 with an
        /// end equal to DurationMsecs counts as not set.
        /// </summary>
        internal bool TimeWasSet;
        /// <summary>
        /// StartTime and EndTime are milliseconds, as frmVideoTime returns them and the status bar
        /// formats them.
        /// </summary>
        internal int StartTime;
        internal int EndTime;
        private int Duration;
        private Image VideoThumbnailImage;
        internal RotationMode CurrentRotationMode;
        internal FlipMode CurrentFlipMode;
        /// <summary>
        /// The queue holds one row per opened video, read and written by column index through
        /// DataTableFld.
        /// </summary>
        private DataTable batchTable = new DataTable();
        /// <summary>
        /// Index of the shown row; Previous and Next only move it within 0 to Rows.Count - 1.
        /// </summary>
        private int currentItemIndex;
        private bool isChangingLanguage;
        private bool isDemoMode;
        private bool isBatchRunning;
        private bool isPreviewEnabled;
        private FFMpegConverter FFMpegConverter;
        private BackgroundWorker conversionWorker = new BackgroundWorker();
        /// <summary>
        /// The encoder process that bw_DoWork starts and waits on; StopConversion may find it null.
        /// </summary>
        private Process psFFMpeg;
        /// <summary>
        /// IsConverting is true when ConversionStarted or ConversionPaused is set;
        /// ConversionStopped marks a user stop, which bw_RunWorkerCompleted does not count as an
        /// error.
        /// </summary>
        private bool ConversionStarted;
        private bool ConversionPaused;
        private bool ConversionStopped;
        /// <summary>
        /// Errors gathered over the run, each ended with CRLF.
        /// </summary>
        private string errstr = "";
        private int CompletedSecs;
        private string FirstOutputFile = "";
        private int ConversionProgressTime;
        private string LastFFMpegOutput = "";
        private List<BatchResult> lstBatchResult = new List<BatchResult>();
        internal string ExplicitOutputFilepath = "";
        /// <summary>
        /// The encoder's last output line, which becomes the job's error when the encoder exits
        /// with a non-zero code.
        /// </summary>
        private string lastOutputLine;
        private bool hasProgressLine;
        private int completedSecsBase;

        #region designer fields
        /// <summary>
        /// Holds the designer's disposable components; Dispose releases them together with the
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Timer progressTimer;
        private System.Windows.Forms.Timer playbackTimer;
        private System.Windows.Forms.Timer conversionTimer;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel filePathLabel;
        private System.Windows.Forms.ToolStripStatusLabel progressStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel timeInfoLabel;
        private System.Windows.Forms.Label convertedTimeLabel;
        private System.Windows.Forms.Panel convertedPanel;
        private MediaSlider.MediaSlider convertedSeekSlider;
        private GlowButton.GlowButton convertedPlayButton;
        private GlowButton.GlowButton convertedStopButton;
        private GlowButton.GlowButton convertedPauseButton;
        private GlowButton.GlowButton convertedMuteButton;
        private GlowButton.GlowButton convertedFullscreenButton;
        private MediaSlider.MediaSlider convertedSlider;
        private System.Windows.Forms.Label convertedTitleLabel;
        private System.Windows.Forms.Label convertedNameLabel;
        private System.Windows.Forms.ToolStrip flipToolStrip;
        private System.Windows.Forms.ToolStripButton btnFlipNone;
        private System.Windows.Forms.ToolStripButton flipHorizontalButton;
        private System.Windows.Forms.ToolStripButton flipVerticalButton;
        private System.Windows.Forms.PictureBox convertedPreview;
        private System.Windows.Forms.ToolStrip rotateToolStrip;
        private System.Windows.Forms.ToolStripButton btnRotateNone;
        private System.Windows.Forms.ToolStripButton rotateLeftButton;
        private System.Windows.Forms.ToolStripButton rotateRightButton;
        private System.Windows.Forms.ToolStripButton rotate180Button;
        private System.Windows.Forms.PictureBox originalPreview;
        private System.Windows.Forms.Panel originalPanel;
        private MediaSlider.MediaSlider originalSeekSlider;
        private GlowButton.GlowButton originalPlayButton;
        private GlowButton.GlowButton originalStopButton;
        private GlowButton.GlowButton originalPauseButton;
        private GlowButton.GlowButton originalMuteButton;
        private GlowButton.GlowButton originalFullscreenButton;
        private MediaSlider.MediaSlider originalSlider;
        private System.Windows.Forms.Label originalTimeLabel;
        private System.Windows.Forms.ToolStrip mainToolStrip;
        internal System.Windows.Forms.ToolStripSplitButton tsdbOpen;
        private System.Windows.Forms.ToolStripSeparator mainToolSeparator1;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripDropDownButton tsddbHelp;
        private System.Windows.Forms.ToolStripMenuItem openFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFolderMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recentFilesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearListMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeItemMenuItem;
        internal System.Windows.Forms.ToolStripButton tsbPlayOriginal;
        internal System.Windows.Forms.ToolStripButton tsbPlayConverted;
        private System.Windows.Forms.ToolStripSeparator mainToolSeparator2;
        private System.Windows.Forms.ToolStripButton tsbAddFiles;
        private System.Windows.Forms.ToolStripSeparator mainToolSeparator3;
        private System.Windows.Forms.ToolStripButton tsbBatchRotate;
        private System.Windows.Forms.ToolStripButton tsbPrevious;
        private System.Windows.Forms.ToolStripButton tsbNext;
        private System.Windows.Forms.ToolStripButton tsbConvert;
        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem batchRotateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rotate180MenuItem;
        private System.Windows.Forms.ToolStripMenuItem flipHorizontalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem flipVerticalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rotateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem flipMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuWhenFinished;
        private System.Windows.Forms.ToolStripMenuItem rotateRightMenuItem;
        private System.Windows.Forms.ToolStripSeparator batchSeparator;
        private System.Windows.Forms.ToolStripMenuItem helpContentsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkUpdatesMenuItem;
        private System.Windows.Forms.ToolStripSeparator viewMenuSeparator;
        private System.Windows.Forms.ToolStripMenuItem menuCopyExif;
        private System.Windows.Forms.ToolStripMenuItem menuKeepCreationDate;
        private System.Windows.Forms.ToolStripMenuItem forumMenuItem;
        private System.Windows.Forms.ToolStripMenuItem donateHelpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpAboutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downloadMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noRotateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuItemThree;
        private System.Windows.Forms.ToolStripMenuItem menuItemFour;
        private System.Windows.Forms.ToolStripSeparator viewMenuSeparator2;
        private System.Windows.Forms.ToolStripMenuItem batchMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageMenuFirst;
        private System.Windows.Forms.ToolStripMenuItem languageMenuSecond;
        private System.Windows.Forms.ToolStripMenuItem batchFilesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem batchStartMenuItem;
        private System.Windows.Forms.ToolStripMenuItem batchStopMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem batchOptionsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem websiteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuCheckWeekly;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.ToolStripSeparator fileMenuSeparator;
        private System.Windows.Forms.ToolStripMenuItem convertMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem donateMenuItem;
        private com._4dots_software.download_software.DownloadSoftwareToolStripMenuItem downloadSoftwareMenuItem;

        #endregion

        public frmMain()
        {
            // Instance is set before InitializeComponent, so it already points at this form while
            // the designer code runs.
            Instance = this;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose (disposing true) releases the components; with disposing
            // false the call goes straight to the base.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SetToolstripRenderer()
        {
            // One renderer is shared by all three strips and the menu bar; RoundedEdges false
            // gives them square corners.
            ToolStripProfessionalRenderer renderer = new ToolStripProfessionalRenderer();
            renderer.RoundedEdges = false;
            mainToolStrip.Renderer = renderer;
            rotateToolStrip.Renderer = renderer;
            flipToolStrip.Renderer = renderer;
            menuMain.Renderer = renderer;
        }

        /// <summary>
        /// Creates the two players. The panels' controls go by their images: the play image
        /// plays and pauses, stop stops, ff and fr seek, the mute image mutes; the 0-10 slider is
        /// the position and the 0-255 one the volume.
        /// </summary>
        private void SetupMplayers()
        {
            // The original player gets progressTimer and originalTimeLabel, the converted one
            // playbackTimer and convertedTitleLabel, so each player polls its position on its own
            // timer.
            MPlayerHelperOrig = CreatePlayer(originalPauseButton, originalMuteButton, originalFullscreenButton, originalStopButton,
                originalPlayButton, originalSlider, originalSeekSlider, originalTimeLabel, progressTimer, originalPreview);
            MPlayerHelperConv = CreatePlayer(convertedPauseButton, convertedMuteButton, convertedFullscreenButton, convertedStopButton,
                convertedPlayButton, convertedSlider, convertedSeekSlider, convertedTitleLabel, playbackTimer, convertedPreview);
        }

        private MPlayerHelper CreatePlayer(GlowButton.GlowButton play, GlowButton.GlowButton fastForward, GlowButton.GlowButton rewind,
            GlowButton.GlowButton stop, GlowButton.GlowButton mute, MediaSlider.MediaSlider position, MediaSlider.MediaSlider volume,
            Label time, Timer timer, PictureBox picture)
        {
            // The helper gets the same controls that are wired below, so each handler acts on the
            // control passed in its slot.
            MPlayerHelper helper = new MPlayerHelper(play, fastForward, rewind, stop, mute, position, volume, time, timer, picture);
            play.Click += helper.btnPlay_Click;
            fastForward.Click += helper.btnFastForward_Click;
            rewind.Click += helper.btnRewind_Click;
            stop.Click += helper.btnStop_Click;
            mute.Click += helper.btnMute_Click;
            volume.ValueChanged += helper.msVolume_ValueChanged;
            // MouseDown and MouseUp are hooked alongside ValueChanged, so the helper sees when a
            // press on the position slider begins and when it ends.
            position.MouseDown += helper.msPosition_MouseDown;
            position.MouseUp += helper.msPosition_MouseUp;
            position.ValueChanged += helper.msPosition_ValueChanged;
            // Every tick of the given timer goes to the helper's position update.
            timer.Tick += helper.timPlayerPosition_Tick;
            return helper;
        }

        /// <summary>
        /// Lays out the two halves of the window: each holds a preview box with its player panel
        /// and caption; the rotate and flip strips sit under the converted half.
        /// </summary>
        private void ResizeControls()
        {
            const int margin = 8;
            // The boxes start below the toolbar, one margin and the height of the captions placed
            // just above them.
            int top = mainToolStrip.Bottom + margin + convertedTimeLabel.Height;
            int bottom = statusStrip.Top - margin;
            // Three margins (left, middle, right) are taken off before halving; at 1000 pixels
            // wide, half = (1000 - 24) / 2 = 488.
            int half = (ClientSize.Width - 3 * margin) / 2;
            // The box height is what is left after the player panel and the two strips stacked
            // under each box.
            int boxHeight = bottom - top - originalPanel.Height - rotateToolStrip.Height - flipToolStrip.Height;
            // A window too small for 50-pixel boxes leaves every control where it was.
            if (half < 50 || boxHeight < 50) return;

            originalPreview.SetBounds(margin, top, half, boxHeight);
            convertedPreview.SetBounds(2 * margin + half, top, half, boxHeight);
            // The time caption sits above the original box and the name caption above the
            // converted one.
            convertedTimeLabel.Location = new Point(margin, top - convertedTimeLabel.Height);
            convertedNameLabel.Location = new Point(convertedPreview.Left, top - convertedNameLabel.Height);
            originalPanel.SetBounds(margin, originalPreview.Bottom, half, originalPanel.Height);
            convertedPanel.SetBounds(convertedPreview.Left, convertedPreview.Bottom, half, convertedPanel.Height);
            // The strips stack under the converted panel, rotate first and flip below it.
            rotateToolStrip.Location = new Point(convertedPreview.Left, convertedPanel.Bottom);
            flipToolStrip.Location = new Point(convertedPreview.Left, rotateToolStrip.Bottom);
            Invalidate();
        }

        private void OnFormResize(object sender, EventArgs e)
        {
            ResizeControls();
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            // A null helper, as before SetupMplayers has run, is skipped; only players that are
            // not already stopped are sent a stop.
            foreach (MPlayerHelper helper in new MPlayerHelper[] { MPlayerHelperOrig, MPlayerHelperConv })
            {
                if (helper != null && helper.PlayerState != MPlayerHelper.PlayerStateEnum.Stopped)
                {
                    helper.btnStop_Click(null, null);
                }
            }
        }

        /// <summary>
        /// The flip strip's handler; start-up and OpenVideoFile call it with the button of the
        /// current mode.
        /// </summary>
        private void OnFlipButtonClick(object sender, EventArgs e)
        {
            // The cast throws for any sender that is not a ToolStripButton.
            ToolStripButton ts = (ToolStripButton)sender;

            // All three buttons are cleared before the sender is tinted, so only the sender stays
            // highlighted.
            btnFlipNone.BackColor = Color.Transparent;
            flipHorizontalButton.BackColor = Color.Transparent;
            flipVerticalButton.BackColor = Color.Transparent;
            ts.BackColor = Color.FromArgb(192, 192, 255);

            // The mode follows which button sent the click; any button other than the horizontal
            // and vertical ones means no flip.
            if (ts == flipHorizontalButton)
                CurrentFlipMode = FlipMode.FlipHorizontally;
            else if (ts == flipVerticalButton)
                CurrentFlipMode = FlipMode.FlipVetically;
            else
                CurrentFlipMode = FlipMode.FlipNone;

            // The rotate handler redraws the preview with the rotation first and this flip after
            // it, rebuilds the arguments and updates the batch row.
            if (Filepath != string.Empty)
            {
                OnRotateFlipButtonClick(CurrentRotationButton(), null);
            }
        }

        private ToolStripButton CurrentRotationButton()
        {
            // Maps the mode back to its strip button; RotNone and any value outside the enum give
            // btnRotateNone.
            if (CurrentRotationMode == RotationMode.RotLeft90) return rotateLeftButton;
            if (CurrentRotationMode == RotationMode.RotRight90) return rotateRightButton;
            if (CurrentRotationMode == RotationMode.Rot180) return rotate180Button;
            return btnRotateNone;
        }

        private void OpenFilesClicked(object sender, EventArgs e)
        {
            openFileDialog.Filter = AppInfo.VideoFileFilter;
            // Multiselect lets one pick open several files; each goes to OpenVideoFile in the
            // order FileNames lists them.
            openFileDialog.Multiselect = true;
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                foreach (string file in openFileDialog.FileNames)
                {
                    OpenVideoFile(file);
                }
            }
        }

        /// <summary>
        /// Empties the queue and goes back to the no-file state of start-up.
        /// </summary>
        private void ClearClicked(object sender, EventArgs e)
        {
            // Both helpers are called without a null test, so this handler needs SetupMplayers to
            // have run.
            MPlayerHelperOrig.btnStop_Click(null, null);
            MPlayerHelperConv.btnStop_Click(null, null);
            batchTable.Rows.Clear();
            currentItemIndex = 0;
            Filepath = string.Empty;
            TimeWasSet = false;
            originalPreview.Image = null;
            convertedPreview.Image = null;
            filePathLabel.Text = "";
            timeInfoLabel.Text = "";
            // Every direct child of the form except the rotate and flip strips is hidden.
            foreach (Control c in Controls)
                c.Visible = c == rotateToolStrip || c == flipToolStrip;
            // Of the toolbar's items, only Batch Rotate stays enabled.
            foreach (ToolStripItem t in mainToolStrip.Items)
                t.Enabled = t == tsbBatchRotate;
            Invalidate();
        }

        private void PlayOriginalClicked(object sender, EventArgs e)
        {
            TogglePlayer(MPlayerHelperOrig, tsbPlayOriginal, "Stop original file");
        }

        private void PlayConvertedClicked(object sender, EventArgs e)
        {
            TogglePlayer(MPlayerHelperConv, tsbPlayConverted, "Stop converted file");
        }

        /// <summary>
        /// Starts a stopped player in its preview box; a playing or paused one is stopped, which
        /// also resets its toolbar button.
        /// </summary>
        private void TogglePlayer(MPlayerHelper helper, ToolStripButton button, string stopText)
        {
            if (helper.PlayerState == MPlayerHelper.PlayerStateEnum.Stopped)
            {
                helper.btnPlay_Click(null, null);
                // While the player runs, the button is marked by the tag "PLAYING", the stop icon
                // and the translated stop text.
                button.Tag = "PLAYING";
                button.Image = AppHelpers.Icons.stop;
                button.Text = Translator.TranslateIt(stopText);
            }
            else
            {
                helper.btnStop_Click(null, null);
            }
        }

        /// <summary>
        /// The cut: frmVideoTime sets the start and end that Convert and the players use, and
        /// the current queue row keeps them.
        /// </summary>
        private void AddFilesClicked(object sender, EventArgs e)
        {
            // With no video loaded, the click does nothing.
            if (Filepath == string.Empty) return;
            frmVideoTime frm = new frmVideoTime(Filepath, StartTime, EndTime, DurationMsecs);
            // Cancel leaves the times and the queue row as they were.
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            StartTime = frm.tbStartTime.Value;
            EndTime = frm.tbEndTime.Value;
            TimeWasSet = true;
            // The new cut is also written to the shown row, so ShowQueueItem restores it when this
            // video is shown again.
            batchTable.Rows[currentItemIndex][(int)DataTableFld.StartTime] = StartTime;
            batchTable.Rows[currentItemIndex][(int)DataTableFld.EndTime] = EndTime;
            // Shows the start, the end and their difference, each through MsecsToString; for a
            // start of 5000 and an end of 65000, the third value is 60000 ms.
            timeInfoLabel.Text = Translator.GetString("MainForm_StatusBarAudioLabel") + "     " + TimeUpDownControl.MsecsToString(StartTime) + " - " +
                Translator.GetString("MainForm_StatusBarVideoLabel") + "     " + TimeUpDownControl.MsecsToString(EndTime) + " - " +
                Translator.GetString("MainForm_StatusBarDurationLabel") + "     " + TimeUpDownControl.MsecsToString(EndTime - StartTime);
        }

        private void PreviousClicked(object sender, EventArgs e)
        {
            // On row 0 there is no previous row, and the click does nothing.
            if (currentItemIndex > 0) ShowQueueItem(currentItemIndex - 1);
        }

        private void NextClicked(object sender, EventArgs e)
        {
            // On the last row, or with an empty queue, the click does nothing.
            if (currentItemIndex < batchTable.Rows.Count - 1) ShowQueueItem(currentItemIndex + 1);
        }

        /// <summary>
        /// Loads a queued video again with its own modes and times. OpenVideoFile queues every
        /// file it opens, so the row it adds for this one is taken off again.
        /// </summary>
        private void ShowQueueItem(int index)
        {
            DataRow row = batchTable.Rows[index];
            // The modes are set before the open, which loads the video with this row's rotation
            // and flip.
            CurrentRotationMode = (RotationMode)row[(int)DataTableFld.RotationMode];
            CurrentFlipMode = (FlipMode)row[(int)DataTableFld.FlipMode];
            // The index is set both before and after the open, so it is right during the call and
            // is still index afterwards, whatever the call leaves.
            currentItemIndex = index;
            OpenVideoFile(row[(int)DataTableFld.FileName].ToString());
            // The row OpenVideoFile adds comes after every existing row, so removing the last row
            // never removes the shown one. For example, with 3 rows and index 2, the open makes 4
            // rows and RemoveAt(3) takes only the new one.
            batchTable.Rows.RemoveAt(batchTable.Rows.Count - 1);
            currentItemIndex = index;
            // The times are read after the open, so these are the values left in force.
            StartTime = (int)row[(int)DataTableFld.StartTime];
            EndTime = (int)row[(int)DataTableFld.EndTime];
            // Compared with DurationMsecs as the open leaves it: a row that runs from 0 to the
            // full length counts as uncut.
            TimeWasSet = !(StartTime == 0 && EndTime == DurationMsecs);
            // With a single row both buttons are off; with more rows both are on, and the click
            // handlers check the ends.
            tsbPrevious.Enabled = batchTable.Rows.Count > 1;
            tsbNext.Enabled = batchTable.Rows.Count > 1;
        }

        private void ExitClicked(object sender, EventArgs e)
        {
            Close();
        }

        private void HelpContentsClicked(object sender, EventArgs e)
        {
            // Process.Start with a web address opens it in the default browser.
            Process.Start(LinkResources.ProductLink + "help/");
        }

        private void CheckUpdatesClicked(object sender, EventArgs e)
        {
            UpdateHelper.CheckNow(true);
        }

        private void CopyExifClicked(object sender, EventArgs e)
        {
            // Stores the item's check state as it is when the handler runs; the two handlers below
            // work the same way.
            Settings.Default.CopyEXIF = menuCopyExif.Checked;
        }

        private void KeepCreationDateClicked(object sender, EventArgs e)
        {
            Settings.Default.KeepCreationDate = menuKeepCreationDate.Checked;
        }

        private void ForumOptionClicked(object sender, EventArgs e)
        {
            // The check state of the forum item is stored as KeepLastModDate.
            Settings.Default.KeepLastModDate = forumMenuItem.Checked;
        }

        /// <summary>
        /// Prevent Sleep: the item has no CheckOnClick, so the click turns it over here and asks
        /// the system to stay awake, or lets it sleep again.
        /// </summary>
        private void DownloadClicked(object sender, EventArgs e)
        {
            // The check is turned first, so the saved setting and the call below both follow the
            // new state.
            downloadMenuItem.Checked = !downloadMenuItem.Checked;
            Settings.Default.PreventSleep = downloadMenuItem.Checked;
            if (downloadMenuItem.Checked)
                SleepPreventer.PreventSleep();
            else
                SleepPreventer.AllowSleep();
        }

        private void OpenDonateClicked(object sender, EventArgs e)
        {
            Process.Start(LinkResources.ProductLink + "donate/");
        }

        private void OpenWebsiteClicked(object sender, EventArgs e)
        {
            Process.Start(LinkResources.ProductLink);
        }

        private void ShowAboutDialog(object sender, EventArgs e)
        {
            // The using block disposes the dialog once ShowDialog returns.
            using (frmAbout about = new frmAbout())
            {
                about.ShowDialog(this);
            }
        }

        private void SendFeedbackClicked(object sender, EventArgs e)
        {
            Process.Start(LinkResources.ProductLink + "feedback/");
        }

        private void OpenForumClicked(object sender, EventArgs e)
        {
            Process.Start(LinkResources.SiteLink + "forum/");
        }

        private void OpenSupportClicked(object sender, EventArgs e)
        {
            Process.Start(LinkResources.SiteLink + "support/");
        }

        private void OpenPurchaseClicked(object sender, EventArgs e)
        {
            // The dialog is disposed when it closes; the static RenMove read afterwards still
            // holds what the dialog set.
            using (frmPurchase purchase = new frmPurchase())
            {
                purchase.ShowDialog(this);
            }
            // "I have a licence key" in the dialog offers the Register menu's licence item.
            batchStopMenuItem.Visible = frmPurchase.RenMove;
        }

        /// <summary>
        /// The FFMPEG choice. Start-up calls these with no sender for the saved choice, and for
        /// the automatic one (0) with the platform's pick; only a pick made in the Options dialog
        /// (its button as sender) is saved, so a saved automatic choice stays automatic.
        /// </summary>
        internal void tsm64BitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The 64-bit handler saves 1 and the 32-bit handler below saves 2; with no sender,
            // nothing is written.
            if (sender != null)
                Settings.Default.FFMPEG64Bit = 1;
        }

        internal void tsm32BitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sender != null)
                Settings.Default.FFMPEG64Bit = 2;
        }

        /// <summary>
        /// The check items of the Options menu (and Check for Updates Weekly), which the Options
        /// dialog shows and turns over through their own clicks.
        /// </summary>
        internal ToolStripMenuItem[] OptionMenuItems
        {
            get
            {
                // Each read builds a new array of seven items in this order.
                return new ToolStripMenuItem[] { menuCopyExif, menuKeepCreationDate, forumMenuItem, donateHelpMenuItem,
                    helpAboutMenuItem, downloadMenuItem, menuCheckWeekly };
            }
        }

        private void OnDragEnter(object sender, DragEventArgs e)
        {
            // Copy is offered only when the data carries a file drop; anything else is refused.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void OnDragOver(object sender, DragEventArgs e)
        {
            // OnDragOver repeats the check, so the effect holds while the pointer moves.
            OnDragEnter(sender, e);
        }

        private void OnDragDrop(object sender, DragEventArgs e)
        {
            // GetData gives null when the data holds no file drop, and then nothing is opened.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files == null) return;
            foreach (string file in files)
            {
                // File.Exists is false for folders and for paths that are gone, so those entries
                // are skipped; the remaining files open in drop order.
                if (File.Exists(file))
                {
                    OpenVideoFile(file);
                }
            }
        }

        /// <summary>
        /// Runs the encoder set up by CreateFFMpegProcess and waits for it; its standard error
        /// reaches OnFFMpegErrorDataReceived line by line.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cleared for each run, so no output from the previous job carries over.
            LastFFMpegOutput = "";
            psFFMpeg.Start();
            // The asynchronous reads can begin only after Start, and each needs its stream to have
            // been redirected when the process was set up.
            psFFMpeg.BeginErrorReadLine();
            psFFMpeg.BeginOutputReadLine();
            // WaitForExit blocks the worker thread, not the UI thread, until the encoder exits;
            // RunWorkerCompleted follows.
            psFFMpeg.WaitForExit();
        }

        /// <summary>
        /// An encoder that ends with an error (and was not stopped) leaves its last line as the
        /// job's error.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in bw_DoWork arrives here as e.Error, and its message is kept
            // instead of any encoder line.
            if (e.Error != null)
                errstr += e.Error.Message + "\r\n";
            else if (!ConversionStopped && psFFMpeg.ExitCode != 0)
                errstr += lastOutputLine + "\r\n";
        }

        /// <summary>
        /// CompletedSecs counts tenths of a second of output; the bars count milliseconds, the
        /// total bar on top of the jobs before this one.
        /// </summary>
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // frmProgress.Instance is null when no progress window is open, and then the update is
            // skipped.
            frmProgress frm = frmProgress.Instance;
            if (frm == null) return;
            // A UserState of 25 tenths gives 2500 ms, and the bar is capped at its Maximum.
            int msecs = (int)e.UserState * 100;
            frm.progressBar1.Value = Math.Min(frm.progressBar1.Maximum, msecs);
            // When the total bar is shown, it gets PreviousTotalProgress plus this job's capped
            // value, again capped at its own Maximum.
            if (frm.pbarTotal.Visible)
                frm.pbarTotal.Value = Math.Min(frm.pbarTotal.Maximum, frm.PreviousTotalProgress + frm.progressBar1.Value);
            // The status bar shows the capped value, not the raw one.
            progressStatusLabel.Text = TimeUpDownControl.MsecsToString(frm.progressBar1.Value);
        }

        internal bool IsConverting
        {
            // True while an encoder runs or while it is paused.
            get { return ConversionStarted || ConversionPaused; }
        }

        /// <summary>
        /// The progress window's Stop: ends the encoder (resumed first if it was paused) and
        /// lets the convert loops return without going on.
        /// </summary>
        internal void StopConversion()
        {
            // The flag is set before the null test, so the convert loops stop even when no encoder
            // process exists yet.
            ConversionStopped = true;
            if (psFFMpeg == null) return;
            // Id and HasExited throw InvalidOperationException when the Process object has no
            // process behind it, for example before Start; that case is ignored.
            try
            {
                // A paused encoder is resumed before the kill, and the paused flag is cleared with
                // it.
                if (ConversionPaused) ProcessControl.ResumeProcess(psFFMpeg.Id);
                ConversionPaused = false;
                // Kill is called only while the encoder still runs; one that has already exited is
                // left alone.
                if (!psFFMpeg.HasExited) psFFMpeg.Kill();
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
