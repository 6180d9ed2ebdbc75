/*
 * Builds the main window's controls, menus and timers, and wires their events.
 */
#region

using VideoRotatorAndFlipper.AppHelpers;

#endregion

namespace VideoRotatorAndFlipper
{
    public partial class frmMain : CustomForm
    {
        /// <summary>
        /// Layout stays suspended until every control is configured, then resumes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.progressTimer = new System.Windows.Forms.Timer(this.components);
            this.playbackTimer = new System.Windows.Forms.Timer(this.components);
            this.conversionTimer = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.filePathLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.timeInfoLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.convertedTimeLabel = new System.Windows.Forms.Label();
            this.convertedPanel = new System.Windows.Forms.Panel();
            this.convertedSeekSlider = new MediaSlider.MediaSlider();
            this.convertedPlayButton = new GlowButton.GlowButton();
            this.convertedStopButton = new GlowButton.GlowButton();
            this.convertedPauseButton = new GlowButton.GlowButton();
            this.convertedMuteButton = new GlowButton.GlowButton();
            this.convertedFullscreenButton = new GlowButton.GlowButton();
            this.convertedSlider = new MediaSlider.MediaSlider();
            this.convertedTitleLabel = new System.Windows.Forms.Label();
            this.convertedNameLabel = new System.Windows.Forms.Label();
            this.flipToolStrip = new System.Windows.Forms.ToolStrip();
            this.btnFlipNone = new System.Windows.Forms.ToolStripButton();
            this.flipHorizontalButton = new System.Windows.Forms.ToolStripButton();
            this.flipVerticalButton = new System.Windows.Forms.ToolStripButton();
            this.convertedPreview = new System.Windows.Forms.PictureBox();
            this.rotateToolStrip = new System.Windows.Forms.ToolStrip();
            this.btnRotateNone = new System.Windows.Forms.ToolStripButton();
            this.rotateLeftButton = new System.Windows.Forms.ToolStripButton();
            this.rotateRightButton = new System.Windows.Forms.ToolStripButton();
            this.rotate180Button = new System.Windows.Forms.ToolStripButton();
            this.originalPreview = new System.Windows.Forms.PictureBox();
            this.originalPanel = new System.Windows.Forms.Panel();
            this.originalSeekSlider = new MediaSlider.MediaSlider();
            this.originalPlayButton = new GlowButton.GlowButton();
            this.originalStopButton = new GlowButton.GlowButton();
            this.originalPauseButton = new GlowButton.GlowButton();
            this.originalMuteButton = new GlowButton.GlowButton();
            this.originalFullscreenButton = new GlowButton.GlowButton();
            this.originalSlider = new MediaSlider.MediaSlider();
            this.originalTimeLabel = new System.Windows.Forms.Label();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.tsdbOpen = new System.Windows.Forms.ToolStripSplitButton();
            this.mainToolSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsddbHelp = new System.Windows.Forms.ToolStripDropDownButton();
            this.openFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recentFilesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeItemMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbPlayOriginal = new System.Windows.Forms.ToolStripButton();
            this.tsbPlayConverted = new System.Windows.Forms.ToolStripButton();
            this.mainToolSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAddFiles = new System.Windows.Forms.ToolStripButton();
            this.mainToolSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbBatchRotate = new System.Windows.Forms.ToolStripButton();
            this.tsbPrevious = new System.Windows.Forms.ToolStripButton();
            this.tsbNext = new System.Windows.Forms.ToolStripButton();
            this.tsbConvert = new System.Windows.Forms.ToolStripButton();
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batchRotateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotate180MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flipHorizontalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flipVerticalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rotateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flipMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWhenFinished = new System.Windows.Forms.ToolStripMenuItem();
            this.rotateRightMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batchSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.helpContentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkUpdatesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.menuCopyExif = new System.Windows.Forms.ToolStripMenuItem();
            this.menuKeepCreationDate = new System.Windows.Forms.ToolStripMenuItem();
            this.forumMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.donateHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpAboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noRotateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemThree = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemFour = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.batchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageMenuFirst = new System.Windows.Forms.ToolStripMenuItem();
            this.languageMenuSecond = new System.Windows.Forms.ToolStripMenuItem();
            this.batchFilesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batchStartMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batchStopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batchOptionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.websiteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCheckWeekly = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.convertMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.donateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadSoftwareMenuItem = new com._4dots_software.download_software.DownloadSoftwareToolStripMenuItem();
            this.statusStrip.SuspendLayout();
            this.convertedPanel.SuspendLayout();
            this.flipToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.convertedPreview)).BeginInit();
            this.rotateToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.originalPreview)).BeginInit();
            this.originalPanel.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            this.menuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = StringLookup.GetString(15217);
            // 
            // progressTimer
            // 
            this.progressTimer.Enabled = true;
            this.progressTimer.Interval = 1000;
            // 
            // playbackTimer
            // 
            this.playbackTimer.Enabled = true;
            this.playbackTimer.Interval = 1000;
            // 
            // conversionTimer
            // 
            this.conversionTimer.Interval = 1000;
            this.conversionTimer.Tick += new System.EventHandler(this.OnConversionTick);
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.OnStopTimersClick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 40000;
            this.timer2.Tick += new System.EventHandler(this.OnExitClick);
            // 
            // timer3
            // 
            this.timer3.Enabled = true;
            this.timer3.Interval = 30000;
            this.timer3.Tick += new System.EventHandler(this.OnUpdateCheckTick);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filePathLabel,
            this.progressStatusLabel,
            this.timeInfoLabel});
            resources.ApplyResources(this.statusStrip, StringLookup.GetString(15319));
            this.statusStrip.Name = StringLookup.GetString(15319);
            // 
            // filePathLabel
            // 
            this.filePathLabel.ForeColor = System.Drawing.Color.DimGray;
            this.filePathLabel.Name = StringLookup.GetString(23256);
            resources.ApplyResources(this.filePathLabel, StringLookup.GetString(23256));
            this.filePathLabel.Spring = true;
            // 
            // progressStatusLabel
            // 
            this.progressStatusLabel.Name = StringLookup.GetString(23273);
            resources.ApplyResources(this.progressStatusLabel, StringLookup.GetString(23273));
            // 
            // timeInfoLabel
            // 
            this.timeInfoLabel.ForeColor = System.Drawing.Color.DimGray;
            this.timeInfoLabel.Name = StringLookup.GetString(23316);
            resources.ApplyResources(this.timeInfoLabel, StringLookup.GetString(23316));
            // 
            // convertedTimeLabel
            // 
            resources.ApplyResources(this.convertedTimeLabel, StringLookup.GetString(13205));
            this.convertedTimeLabel.BackColor = System.Drawing.Color.Transparent;
            this.convertedTimeLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.convertedTimeLabel.Name = StringLookup.GetString(13205);
            // 
            // convertedPanel
            // 
            resources.ApplyResources(this.convertedPanel, StringLookup.GetString(23333));
            this.convertedPanel.BackColor = System.Drawing.Color.Black;
            this.convertedPanel.Controls.Add(this.convertedSeekSlider);
            this.convertedPanel.Controls.Add(this.convertedPlayButton);
            this.convertedPanel.Controls.Add(this.convertedStopButton);
            this.convertedPanel.Controls.Add(this.convertedPauseButton);
            this.convertedPanel.Controls.Add(this.convertedMuteButton);
            this.convertedPanel.Controls.Add(this.convertedFullscreenButton);
            this.convertedPanel.Controls.Add(this.convertedSlider);
            this.convertedPanel.Controls.Add(this.convertedTitleLabel);
            this.convertedPanel.Name = StringLookup.GetString(23333);
            // 
            // convertedSeekSlider
            // 
            this.convertedSeekSlider.Animated = false;
            this.convertedSeekSlider.AnimationSize = 0.2F;
            this.convertedSeekSlider.AnimationSpeed = MediaSlider.MediaSlider.AnimateSpeed.Normal;
            resources.ApplyResources(this.convertedSeekSlider, StringLookup.GetString(23356));
            this.convertedSeekSlider.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.convertedSeekSlider.BackGroundImage = null;
            this.convertedSeekSlider.ButtonAccentColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.convertedSeekSlider.ButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.convertedSeekSlider.ButtonColor = System.Drawing.Color.Black;
            this.convertedSeekSlider.ButtonCornerRadius = ((uint)(4u));
            this.convertedSeekSlider.ButtonSize = new System.Drawing.Size(12, 12);
            this.convertedSeekSlider.ButtonStyle = MediaSlider.MediaSlider.ButtonType.Round;
            this.convertedSeekSlider.ContextMenuStrip = null;
            this.convertedSeekSlider.IsForRangeSelect = false;
            this.convertedSeekSlider.IsForShowMeter = false;
            this.convertedSeekSlider.IsForShowSegment = false;
            this.convertedSeekSlider.LargeChange = 2;
            this.convertedSeekSlider.Maximum = 255;
            this.convertedSeekSlider.Minimum = 0;
            this.convertedSeekSlider.Name = StringLookup.GetString(23356);
            this.convertedSeekSlider.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.convertedSeekSlider.RangeEndPixels = 1;
            this.convertedSeekSlider.RangeStartPixels = 0;
            this.convertedSeekSlider.ShowButtonOnHover = false;
            this.convertedSeekSlider.SliderFlyOut = MediaSlider.MediaSlider.FlyOutStyle.None;
            this.convertedSeekSlider.SmallChange = 1;
            this.convertedSeekSlider.SmoothScrolling = true;
            this.convertedSeekSlider.TickColor = System.Drawing.Color.DarkGray;
            this.convertedSeekSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.convertedSeekSlider.TickType = MediaSlider.MediaSlider.TickMode.Standard;
            this.convertedSeekSlider.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.convertedSeekSlider.TrackDepth = 4;
            this.convertedSeekSlider.TrackFillColor = System.Drawing.Color.Transparent;
            this.convertedSeekSlider.TrackProgressColor = System.Drawing.Color.LightSkyBlue;
            this.convertedSeekSlider.TrackShadow = true;
            this.convertedSeekSlider.TrackShadowColor = System.Drawing.Color.DarkGray;
            this.convertedSeekSlider.TrackStyle = MediaSlider.MediaSlider.TrackType.Value;
            this.convertedSeekSlider.Value = 127;
            // 
            // convertedPlayButton
            // 
            resources.ApplyResources(this.convertedPlayButton, StringLookup.GetString(23375));
            this.convertedPlayButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.convertedPlayButton.Checked = false;
            this.convertedPlayButton.CheckedBorderColor = System.Drawing.Color.WhiteSmoke;
            this.convertedPlayButton.CheckStyle = GlowButton.GlowButton.CheckedStyle.ColorChange;
            this.convertedPlayButton.ContextMenuStrip = null;
            this.convertedPlayButton.FocusedMask = false;
            this.convertedPlayButton.FocusOnHover = false;
            this.convertedPlayButton.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.mute;
            this.convertedPlayButton.ImageCheckedColor = System.Drawing.Color.Firebrick;
            this.convertedPlayButton.ImageDisabledColor = System.Drawing.Color.Transparent;
            this.convertedPlayButton.ImageFocusedColor = System.Drawing.Color.SkyBlue;
            this.convertedPlayButton.ImageGlowColor = System.Drawing.Color.SteelBlue;
            this.convertedPlayButton.ImageGlowFactor = 2;
            this.convertedPlayButton.ImageHoverColor = System.Drawing.Color.LightSkyBlue;
            this.convertedPlayButton.ImageMirror = true;
            this.convertedPlayButton.ImagePressedColor = System.Drawing.Color.SteelBlue;
            this.convertedPlayButton.Name = StringLookup.GetString(23375);
            this.convertedPlayButton.Tag = StringLookup.GetString(23392);
            // 
            // convertedStopButton
            // 
            resources.ApplyResources(this.convertedStopButton, StringLookup.GetString(23401));
            this.convertedStopButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.convertedStopButton.Checked = false;
            this.convertedStopButton.CheckedBorderColor = System.Drawing.Color.WhiteSmoke;
            this.convertedStopButton.CheckStyle = GlowButton.GlowButton.CheckedStyle.None;
            this.convertedStopButton.ContextMenuStrip = null;
            this.convertedStopButton.FocusedMask = false;
            this.convertedStopButton.FocusOnHover = false;
            this.convertedStopButton.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.stop;
            this.convertedStopButton.ImageCheckedColor = System.Drawing.Color.SteelBlue;
            this.convertedStopButton.ImageDisabledColor = System.Drawing.Color.Transparent;
            this.convertedStopButton.ImageFocusedColor = System.Drawing.Color.SkyBlue;
            this.convertedStopButton.ImageGlowColor = System.Drawing.Color.SteelBlue;
            this.convertedStopButton.ImageGlowFactor = 2;
            this.convertedStopButton.ImageHoverColor = System.Drawing.Color.LightSkyBlue;
            this.convertedStopButton.ImageMirror = true;
            this.convertedStopButton.ImagePressedColor = System.Drawing.Color.SteelBlue;
            this.convertedStopButton.Name = StringLookup.GetString(23401);
            this.convertedStopButton.Tag = StringLookup.GetString(23418);
            // 
            // convertedPauseButton
            // 
            resources.ApplyResources(this.convertedPauseButton, StringLookup.GetString(23427));
            this.convertedPauseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.convertedPauseButton.Checked = false;
            this.convertedPauseButton.CheckedBorderColor = System.Drawing.Color.WhiteSmoke;
            this.convertedPauseButton.CheckStyle = GlowButton.GlowButton.CheckedStyle.None;
            this.convertedPauseButton.ContextMenuStrip = null;
            this.convertedPauseButton.FocusedMask = false;
            this.convertedPauseButton.FocusOnHover = false;
            this.convertedPauseButton.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.play;
            this.convertedPauseButton.ImageCheckedColor = System.Drawing.Color.SteelBlue;
            this.convertedPauseButton.ImageDisabledColor = System.Drawing.Color.Transparent;
            this.convertedPauseButton.ImageFocusedColor = System.Drawing.Color.SkyBlue;
            this.convertedPauseButton.ImageGlowColor = System.Drawing.Color.SteelBlue;
            this.convertedPauseButton.ImageGlowFactor = 2;
            this.convertedPauseButton.ImageHoverColor = System.Drawing.Color.LightSkyBlue;
            this.convertedPauseButton.ImageMirror = true;
            this.convertedPauseButton.ImagePressedColor = System.Drawing.Color.SteelBlue;
            this.convertedPauseButton.Name = StringLookup.GetString(23427);
            this.convertedPauseButton.Tag = StringLookup.GetString(23444);
            // 
            // convertedMuteButton
            // 
            resources.ApplyResources(this.convertedMuteButton, StringLookup.GetString(23465));
            this.convertedMuteButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.convertedMuteButton.Checked = false;
            this.convertedMuteButton.CheckedBorderColor = System.Drawing.Color.WhiteSmoke;
            this.convertedMuteButton.CheckStyle = GlowButton.GlowButton.CheckedStyle.None;
            this.convertedMuteButton.ContextMenuStrip = null;
            this.convertedMuteButton.FocusedMask = false;
            this.convertedMuteButton.FocusOnHover = false;
            this.convertedMuteButton.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.ff;
            this.convertedMuteButton.ImageCheckedColor = System.Drawing.Color.SteelBlue;
            this.convertedMuteButton.ImageDisabledColor = System.Drawing.Color.Transparent;
            this.convertedMuteButton.ImageFocusedColor = System.Drawing.Color.SkyBlue;
            this.convertedMuteButton.ImageGlowColor = System.Drawing.Color.SteelBlue;
            this.convertedMuteButton.ImageGlowFactor = 2;
            this.convertedMuteButton.ImageHoverColor = System.Drawing.Color.LightSkyBlue;
            this.convertedMuteButton.ImageMirror = true;
            this.convertedMuteButton.ImagePressedColor = System.Drawing.Color.SteelBlue;
            this.convertedMuteButton.Name = StringLookup.GetString(23465);
            this.convertedMuteButton.Tag = StringLookup.GetString(23496);
            // 
            // convertedFullscreenButton
            // 
            resources.ApplyResources(this.convertedFullscreenButton, StringLookup.GetString(23521));
            this.convertedFullscreenButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.convertedFullscreenButton.Checked = false;
            this.convertedFullscreenButton.CheckedBorderColor = System.Drawing.Color.WhiteSmoke;
            this.convertedFullscreenButton.CheckStyle = GlowButton.GlowButton.CheckedStyle.None;
            this.convertedFullscreenButton.ContextMenuStrip = null;
            this.convertedFullscreenButton.FocusedMask = false;
            this.convertedFullscreenButton.FocusOnHover = false;
            this.convertedFullscreenButton.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.fr;
            this.convertedFullscreenButton.ImageCheckedColor = System.Drawing.Color.SteelBlue;
            this.convertedFullscreenButton.ImageDisabledColor = System.Drawing.Color.Transparent;
            this.convertedFullscreenButton.ImageFocusedColor = System.Drawing.Color.SkyBlue;
            this.convertedFullscreenButton.ImageGlowColor = System.Drawing.Color.SteelBlue;
            this.convertedFullscreenButton.ImageGlowFactor = 2;
            this.convertedFullscreenButton.ImageHoverColor = System.Drawing.Color.LightSkyBlue;
            this.convertedFullscreenButton.ImageMirror = true;
            this.convertedFullscreenButton.ImagePressedColor = System.Drawing.Color.SteelBlue;
            this.convertedFullscreenButton.Name = StringLookup.GetString(23521);
            this.convertedFullscreenButton.Tag = StringLookup.GetString(23542);
            // 
            // convertedSlider
            // 
            this.convertedSlider.Animated = false;
            this.convertedSlider.AnimationSize = 0.2F;
            this.convertedSlider.AnimationSpeed = MediaSlider.MediaSlider.AnimateSpeed.Normal;
            resources.ApplyResources(this.convertedSlider, StringLookup.GetString(23557));
            this.convertedSlider.BackColor = System.Drawing.Color.Transparent;
            this.convertedSlider.BackGroundImage = null;
            this.convertedSlider.ButtonAccentColor = System.Drawing.Color.LightSkyBlue;
            this.convertedSlider.ButtonBorderColor = System.Drawing.Color.SteelBlue;
            this.convertedSlider.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(131)))), ((int)(((byte)(235)))));
            this.convertedSlider.ButtonCornerRadius = ((uint)(6u));
            this.convertedSlider.ButtonSize = new System.Drawing.Size(14, 8);
            this.convertedSlider.ButtonStyle = MediaSlider.MediaSlider.ButtonType.RoundedRectInline;
            this.convertedSlider.ContextMenuStrip = null;
            this.convertedSlider.IsForRangeSelect = false;
            this.convertedSlider.IsForShowMeter = false;
            this.convertedSlider.IsForShowSegment = false;
            this.convertedSlider.LargeChange = 2;
            this.convertedSlider.Maximum = 10;
            this.convertedSlider.Minimum = 0;
            this.convertedSlider.Name = StringLookup.GetString(23557);
            this.convertedSlider.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.convertedSlider.RangeEndPixels = 1;
            this.convertedSlider.RangeStartPixels = 0;
            this.convertedSlider.ShowButtonOnHover = false;
            this.convertedSlider.SliderFlyOut = MediaSlider.MediaSlider.FlyOutStyle.None;
            this.convertedSlider.SmallChange = 1;
            this.convertedSlider.SmoothScrolling = true;
            this.convertedSlider.TickColor = System.Drawing.Color.DarkGray;
            this.convertedSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.convertedSlider.TickType = MediaSlider.MediaSlider.TickMode.Standard;
            this.convertedSlider.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.convertedSlider.TrackDepth = 4;
            this.convertedSlider.TrackFillColor = System.Drawing.Color.Transparent;
            this.convertedSlider.TrackProgressColor = System.Drawing.Color.LightSkyBlue;
            this.convertedSlider.TrackShadow = true;
            this.convertedSlider.TrackShadowColor = System.Drawing.Color.DarkGray;
            this.convertedSlider.TrackStyle = MediaSlider.MediaSlider.TrackType.Value;
            this.convertedSlider.Value = 0;
            // 
            // convertedTitleLabel
            // 
            this.convertedTitleLabel.BackColor = System.Drawing.Color.Transparent;
            this.convertedTitleLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.convertedTitleLabel, StringLookup.GetString(23580));
            this.convertedTitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.convertedTitleLabel.Name = StringLookup.GetString(23580);
            // 
            // convertedNameLabel
            // 
            resources.ApplyResources(this.convertedNameLabel, StringLookup.GetString(15273));
            this.convertedNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.convertedNameLabel.ForeColor = System.Drawing.Color.DarkBlue;
            this.convertedNameLabel.Name = StringLookup.GetString(15273);
            // 
            // flipToolStrip
            // 
            resources.ApplyResources(this.flipToolStrip, StringLookup.GetString(23597));
            this.flipToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFlipNone,
            this.flipHorizontalButton,
            this.flipVerticalButton});
            this.flipToolStrip.Name = StringLookup.GetString(23597);
            // 
            // btnFlipNone
            // 
            resources.ApplyResources(this.btnFlipNone, StringLookup.GetString(23618));
            this.btnFlipNone.BackColor = System.Drawing.Color.Transparent;
            this.btnFlipNone.Name = StringLookup.GetString(23618);
            this.btnFlipNone.Click += new System.EventHandler(this.OnFlipButtonClick);
            // 
            // flipHorizontalButton
            // 
            resources.ApplyResources(this.flipHorizontalButton, StringLookup.GetString(23641));
            this.flipHorizontalButton.BackColor = System.Drawing.Color.Transparent;
            this.flipHorizontalButton.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.flip_horizonally;
            this.flipHorizontalButton.Name = StringLookup.GetString(23641);
            this.flipHorizontalButton.Click += new System.EventHandler(this.OnFlipButtonClick);
            // 
            // flipVerticalButton
            // 
            resources.ApplyResources(this.flipVerticalButton, StringLookup.GetString(23680));
            this.flipVerticalButton.BackColor = System.Drawing.Color.Transparent;
            this.flipVerticalButton.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.flip_vertically;
            this.flipVerticalButton.Name = StringLookup.GetString(23680);
            this.flipVerticalButton.Click += new System.EventHandler(this.OnFlipButtonClick);
            // 
            // convertedPreview
            // 
            resources.ApplyResources(this.convertedPreview, StringLookup.GetString(15248));
            this.convertedPreview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.convertedPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.convertedPreview.Name = StringLookup.GetString(15248);
            this.convertedPreview.TabStop = false;
            // 
            // rotateToolStrip
            // 
            resources.ApplyResources(this.rotateToolStrip, StringLookup.GetString(23715));
            this.rotateToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRotateNone,
            this.rotateLeftButton,
            this.rotateRightButton,
            this.rotate180Button});
            this.rotateToolStrip.Name = StringLookup.GetString(23715);
            // 
            // btnRotateNone
            // 
            resources.ApplyResources(this.btnRotateNone, StringLookup.GetString(23736));
            this.btnRotateNone.BackColor = System.Drawing.Color.Transparent;
            this.btnRotateNone.Name = StringLookup.GetString(23736);
            this.btnRotateNone.Click += new System.EventHandler(this.OnRotateFlipButtonClick);
            // 
            // rotateLeftButton
            // 
            resources.ApplyResources(this.rotateLeftButton, StringLookup.GetString(23757));
            this.rotateLeftButton.BackColor = System.Drawing.Color.Transparent;
            this.rotateLeftButton.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.rotate_left;
            this.rotateLeftButton.Name = StringLookup.GetString(23757);
            this.rotateLeftButton.Click += new System.EventHandler(this.OnRotateFlipButtonClick);
            // 
            // rotateRightButton
            // 
            resources.ApplyResources(this.rotateRightButton, StringLookup.GetString(23782));
            this.rotateRightButton.BackColor = System.Drawing.Color.Transparent;
            this.rotateRightButton.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.rotate_right;
            this.rotateRightButton.Name = StringLookup.GetString(23782);
            this.rotateRightButton.Click += new System.EventHandler(this.OnRotateFlipButtonClick);
            // 
            // rotate180Button
            // 
            resources.ApplyResources(this.rotate180Button, StringLookup.GetString(23809));
            this.rotate180Button.BackColor = System.Drawing.Color.Transparent;
            this.rotate180Button.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.rotate_180;
            this.rotate180Button.Name = StringLookup.GetString(23809);
            this.rotate180Button.Click += new System.EventHandler(this.OnRotateFlipButtonClick);
            // 
            // originalPreview
            // 
            resources.ApplyResources(this.originalPreview, StringLookup.GetString(15296));
            this.originalPreview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.originalPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.originalPreview.Name = StringLookup.GetString(15296);
            this.originalPreview.TabStop = false;
            // 
            // originalPanel
            // 
            resources.ApplyResources(this.originalPanel, StringLookup.GetString(23828));
            this.originalPanel.BackColor = System.Drawing.Color.Black;
            this.originalPanel.Controls.Add(this.originalSeekSlider);
            this.originalPanel.Controls.Add(this.originalPlayButton);
            this.originalPanel.Controls.Add(this.originalStopButton);
            this.originalPanel.Controls.Add(this.originalPauseButton);
            this.originalPanel.Controls.Add(this.originalMuteButton);
            this.originalPanel.Controls.Add(this.originalFullscreenButton);
            this.originalPanel.Controls.Add(this.originalSlider);
            this.originalPanel.Controls.Add(this.originalTimeLabel);
            this.originalPanel.Name = StringLookup.GetString(23828);
            // 
            // originalSeekSlider
            // 
            this.originalSeekSlider.Animated = false;
            this.originalSeekSlider.AnimationSize = 0.2F;
            this.originalSeekSlider.AnimationSpeed = MediaSlider.MediaSlider.AnimateSpeed.Normal;
            resources.ApplyResources(this.originalSeekSlider, StringLookup.GetString(23849));
            this.originalSeekSlider.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.originalSeekSlider.BackGroundImage = null;
            this.originalSeekSlider.ButtonAccentColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.originalSeekSlider.ButtonBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.originalSeekSlider.ButtonColor = System.Drawing.Color.Black;
            this.originalSeekSlider.ButtonCornerRadius = ((uint)(4u));
            this.originalSeekSlider.ButtonSize = new System.Drawing.Size(12, 12);
            this.originalSeekSlider.ButtonStyle = MediaSlider.MediaSlider.ButtonType.Round;
            this.originalSeekSlider.ContextMenuStrip = null;
            this.originalSeekSlider.IsForRangeSelect = false;
            this.originalSeekSlider.IsForShowMeter = false;
            this.originalSeekSlider.IsForShowSegment = false;
            this.originalSeekSlider.LargeChange = 2;
            this.originalSeekSlider.Maximum = 255;
            this.originalSeekSlider.Minimum = 0;
            this.originalSeekSlider.Name = StringLookup.GetString(23849);
            this.originalSeekSlider.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.originalSeekSlider.RangeEndPixels = 1;
            this.originalSeekSlider.RangeStartPixels = 0;
            this.originalSeekSlider.ShowButtonOnHover = false;
            this.originalSeekSlider.SliderFlyOut = MediaSlider.MediaSlider.FlyOutStyle.None;
            this.originalSeekSlider.SmallChange = 1;
            this.originalSeekSlider.SmoothScrolling = true;
            this.originalSeekSlider.TickColor = System.Drawing.Color.DarkGray;
            this.originalSeekSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.originalSeekSlider.TickType = MediaSlider.MediaSlider.TickMode.Standard;
            this.originalSeekSlider.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.originalSeekSlider.TrackDepth = 4;
            this.originalSeekSlider.TrackFillColor = System.Drawing.Color.Transparent;
            this.originalSeekSlider.TrackProgressColor = System.Drawing.Color.LightSkyBlue;
            this.originalSeekSlider.TrackShadow = true;
            this.originalSeekSlider.TrackShadowColor = System.Drawing.Color.DarkGray;
            this.originalSeekSlider.TrackStyle = MediaSlider.MediaSlider.TrackType.Value;
            this.originalSeekSlider.Value = 127;
            // 
            // originalPlayButton
            // 
            resources.ApplyResources(this.originalPlayButton, StringLookup.GetString(23866));
            this.originalPlayButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.originalPlayButton.Checked = false;
            this.originalPlayButton.CheckedBorderColor = System.Drawing.Color.WhiteSmoke;
            this.originalPlayButton.CheckStyle = GlowButton.GlowButton.CheckedStyle.ColorChange;
            this.originalPlayButton.ContextMenuStrip = null;
            this.originalPlayButton.FocusedMask = false;
            this.originalPlayButton.FocusOnHover = false;
            this.originalPlayButton.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.mute;
            this.originalPlayButton.ImageCheckedColor = System.Drawing.Color.Firebrick;
            this.originalPlayButton.ImageDisabledColor = System.Drawing.Color.Transparent;
            this.originalPlayButton.ImageFocusedColor = System.Drawing.Color.SkyBlue;
            this.originalPlayButton.ImageGlowColor = System.Drawing.Color.SteelBlue;
            this.originalPlayButton.ImageGlowFactor = 2;
            this.originalPlayButton.ImageHoverColor = System.Drawing.Color.LightSkyBlue;
            this.originalPlayButton.ImageMirror = true;
            this.originalPlayButton.ImagePressedColor = System.Drawing.Color.SteelBlue;
            this.originalPlayButton.Name = StringLookup.GetString(23866);
            this.originalPlayButton.Tag = StringLookup.GetString(23392);
            // 
            // originalStopButton
            // 
            resources.ApplyResources(this.originalStopButton, StringLookup.GetString(23881));
            this.originalStopButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.originalStopButton.Checked = false;
            this.originalStopButton.CheckedBorderColor = System.Drawing.Color.WhiteSmoke;
            this.originalStopButton.CheckStyle = GlowButton.GlowButton.CheckedStyle.None;
            this.originalStopButton.ContextMenuStrip = null;
            this.originalStopButton.FocusedMask = false;
            this.originalStopButton.FocusOnHover = false;
            this.originalStopButton.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.stop;
            this.originalStopButton.ImageCheckedColor = System.Drawing.Color.SteelBlue;
            this.originalStopButton.ImageDisabledColor = System.Drawing.Color.Transparent;
            this.originalStopButton.ImageFocusedColor = System.Drawing.Color.SkyBlue;
            this.originalStopButton.ImageGlowColor = System.Drawing.Color.SteelBlue;
            this.originalStopButton.ImageGlowFactor = 2;
            this.originalStopButton.ImageHoverColor = System.Drawing.Color.LightSkyBlue;
            this.originalStopButton.ImageMirror = true;
            this.originalStopButton.ImagePressedColor = System.Drawing.Color.SteelBlue;
            this.originalStopButton.Name = StringLookup.GetString(23881);
            this.originalStopButton.Tag = StringLookup.GetString(23418);
            // 
            // originalPauseButton
            // 
            resources.ApplyResources(this.originalPauseButton, StringLookup.GetString(23896));
            this.originalPauseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.originalPauseButton.Checked = false;
            this.originalPauseButton.CheckedBorderColor = System.Drawing.Color.WhiteSmoke;
            this.originalPauseButton.CheckStyle = GlowButton.GlowButton.CheckedStyle.None;
            this.originalPauseButton.ContextMenuStrip = null;
            this.originalPauseButton.FocusedMask = false;
            this.originalPauseButton.FocusOnHover = false;
            this.originalPauseButton.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.play;
            this.originalPauseButton.ImageCheckedColor = System.Drawing.Color.SteelBlue;
            this.originalPauseButton.ImageDisabledColor = System.Drawing.Color.Transparent;
            this.originalPauseButton.ImageFocusedColor = System.Drawing.Color.SkyBlue;
            this.originalPauseButton.ImageGlowColor = System.Drawing.Color.SteelBlue;
            this.originalPauseButton.ImageGlowFactor = 2;
            this.originalPauseButton.ImageHoverColor = System.Drawing.Color.LightSkyBlue;
            this.originalPauseButton.ImageMirror = true;
            this.originalPauseButton.ImagePressedColor = System.Drawing.Color.SteelBlue;
            this.originalPauseButton.Name = StringLookup.GetString(23896);
            this.originalPauseButton.Tag = StringLookup.GetString(23444);
            // 
            // originalMuteButton
            // 
            resources.ApplyResources(this.originalMuteButton, StringLookup.GetString(23911));
            this.originalMuteButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.originalMuteButton.Checked = false;
            this.originalMuteButton.CheckedBorderColor = System.Drawing.Color.WhiteSmoke;
            this.originalMuteButton.CheckStyle = GlowButton.GlowButton.CheckedStyle.None;
            this.originalMuteButton.ContextMenuStrip = null;
            this.originalMuteButton.FocusedMask = false;
            this.originalMuteButton.FocusOnHover = false;
            this.originalMuteButton.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.ff;
            this.originalMuteButton.ImageCheckedColor = System.Drawing.Color.SteelBlue;
            this.originalMuteButton.ImageDisabledColor = System.Drawing.Color.Transparent;
            this.originalMuteButton.ImageFocusedColor = System.Drawing.Color.SkyBlue;
            this.originalMuteButton.ImageGlowColor = System.Drawing.Color.SteelBlue;
            this.originalMuteButton.ImageGlowFactor = 2;
            this.originalMuteButton.ImageHoverColor = System.Drawing.Color.LightSkyBlue;
            this.originalMuteButton.ImageMirror = true;
            this.originalMuteButton.ImagePressedColor = System.Drawing.Color.SteelBlue;
            this.originalMuteButton.Name = StringLookup.GetString(23911);
            this.originalMuteButton.Tag = StringLookup.GetString(23496);
            // 
            // originalFullscreenButton
            // 
            resources.ApplyResources(this.originalFullscreenButton, StringLookup.GetString(23940));
            this.originalFullscreenButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.originalFullscreenButton.Checked = false;
            this.originalFullscreenButton.CheckedBorderColor = System.Drawing.Color.WhiteSmoke;
            this.originalFullscreenButton.CheckStyle = GlowButton.GlowButton.CheckedStyle.None;
            this.originalFullscreenButton.ContextMenuStrip = null;
            this.originalFullscreenButton.FocusedMask = false;
            this.originalFullscreenButton.FocusOnHover = false;
            this.originalFullscreenButton.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.fr;
            this.originalFullscreenButton.ImageCheckedColor = System.Drawing.Color.SteelBlue;
            this.originalFullscreenButton.ImageDisabledColor = System.Drawing.Color.Transparent;
            this.originalFullscreenButton.ImageFocusedColor = System.Drawing.Color.SkyBlue;
            this.originalFullscreenButton.ImageGlowColor = System.Drawing.Color.SteelBlue;
            this.originalFullscreenButton.ImageGlowFactor = 2;
            this.originalFullscreenButton.ImageHoverColor = System.Drawing.Color.LightSkyBlue;
            this.originalFullscreenButton.ImageMirror = true;
            this.originalFullscreenButton.ImagePressedColor = System.Drawing.Color.SteelBlue;
            this.originalFullscreenButton.Name = StringLookup.GetString(23940);
            this.originalFullscreenButton.Tag = StringLookup.GetString(23542);
            // 
            // originalSlider
            // 
            this.originalSlider.Animated = false;
            this.originalSlider.AnimationSize = 0.2F;
            this.originalSlider.AnimationSpeed = MediaSlider.MediaSlider.AnimateSpeed.Normal;
            resources.ApplyResources(this.originalSlider, StringLookup.GetString(23959));
            this.originalSlider.BackColor = System.Drawing.Color.Transparent;
            this.originalSlider.BackGroundImage = null;
            this.originalSlider.ButtonAccentColor = System.Drawing.Color.LightSkyBlue;
            this.originalSlider.ButtonBorderColor = System.Drawing.Color.SteelBlue;
            this.originalSlider.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(61)))), ((int)(((byte)(131)))), ((int)(((byte)(235)))));
            this.originalSlider.ButtonCornerRadius = ((uint)(6u));
            this.originalSlider.ButtonSize = new System.Drawing.Size(14, 8);
            this.originalSlider.ButtonStyle = MediaSlider.MediaSlider.ButtonType.RoundedRectInline;
            this.originalSlider.ContextMenuStrip = null;
            this.originalSlider.IsForRangeSelect = false;
            this.originalSlider.IsForShowMeter = false;
            this.originalSlider.IsForShowSegment = false;
            this.originalSlider.LargeChange = 2;
            this.originalSlider.Maximum = 10;
            this.originalSlider.Minimum = 0;
            this.originalSlider.Name = StringLookup.GetString(23959);
            this.originalSlider.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.originalSlider.RangeEndPixels = 1;
            this.originalSlider.RangeStartPixels = 0;
            this.originalSlider.ShowButtonOnHover = false;
            this.originalSlider.SliderFlyOut = MediaSlider.MediaSlider.FlyOutStyle.None;
            this.originalSlider.SmallChange = 1;
            this.originalSlider.SmoothScrolling = true;
            this.originalSlider.TickColor = System.Drawing.Color.DarkGray;
            this.originalSlider.TickStyle = System.Windows.Forms.TickStyle.None;
            this.originalSlider.TickType = MediaSlider.MediaSlider.TickMode.Standard;
            this.originalSlider.TrackBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.originalSlider.TrackDepth = 4;
            this.originalSlider.TrackFillColor = System.Drawing.Color.Transparent;
            this.originalSlider.TrackProgressColor = System.Drawing.Color.LightSkyBlue;
            this.originalSlider.TrackShadow = true;
            this.originalSlider.TrackShadowColor = System.Drawing.Color.DarkGray;
            this.originalSlider.TrackStyle = MediaSlider.MediaSlider.TrackType.Value;
            this.originalSlider.Value = 0;
            // 
            // originalTimeLabel
            // 
            this.originalTimeLabel.BackColor = System.Drawing.Color.Transparent;
            this.originalTimeLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.originalTimeLabel, StringLookup.GetString(23980));
            this.originalTimeLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.originalTimeLabel.Name = StringLookup.GetString(23980);
            // 
            // mainToolStrip
            // 
            resources.ApplyResources(this.mainToolStrip, StringLookup.GetString(21625));
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsdbOpen,
            this.mainToolSeparator1,
            this.tsbClear,
            this.tsddbHelp,
            this.tsbPlayOriginal,
            this.tsbPlayConverted,
            this.mainToolSeparator2,
            this.tsbAddFiles,
            this.mainToolSeparator3,
            this.tsbBatchRotate,
            this.tsbPrevious,
            this.tsbNext,
            this.tsbConvert});
            this.mainToolStrip.Name = StringLookup.GetString(21625);
            // 
            // tsdbOpen
            // 
            resources.ApplyResources(this.tsdbOpen, StringLookup.GetString(21638));
            this.tsdbOpen.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.folder1;
            this.tsdbOpen.Name = StringLookup.GetString(21638);
            this.tsdbOpen.ButtonClick += new System.EventHandler(this.OpenFilesClicked);
            this.tsdbOpen.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnRecentItemClicked);
            // 
            // mainToolSeparator1
            // 
            this.mainToolSeparator1.Name = StringLookup.GetString(23995);
            resources.ApplyResources(this.mainToolSeparator1, StringLookup.GetString(23995));
            // 
            // tsbClear
            // 
            resources.ApplyResources(this.tsbClear, StringLookup.GetString(24034));
            this.tsbClear.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.brush21;
            this.tsbClear.Name = StringLookup.GetString(24034);
            this.tsbClear.Click += new System.EventHandler(this.ClearClicked);
            // 
            // tsddbHelp
            // 
            resources.ApplyResources(this.tsddbHelp, StringLookup.GetString(21655));
            this.tsddbHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFileMenuItem,
            this.openFolderMenuItem,
            this.recentFilesMenuItem,
            this.clearListMenuItem,
            this.removeItemMenuItem});
            this.tsddbHelp.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.facebook_24;
            this.tsddbHelp.Name = StringLookup.GetString(21655);
            // 
            // openFileMenuItem
            // 
            this.openFileMenuItem.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.facebook_24;
            this.openFileMenuItem.Name = StringLookup.GetString(24051);
            resources.ApplyResources(this.openFileMenuItem, StringLookup.GetString(24051));
            this.openFileMenuItem.Click += new System.EventHandler(this.OnMenuCommandOneClick);
            // 
            // openFolderMenuItem
            // 
            this.openFolderMenuItem.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.twitter_24;
            this.openFolderMenuItem.Name = StringLookup.GetString(24074);
            resources.ApplyResources(this.openFolderMenuItem, StringLookup.GetString(24074));
            this.openFolderMenuItem.Click += new System.EventHandler(this.OnMenuCommandTwoClick);
            // 
            // recentFilesMenuItem
            // 
            this.recentFilesMenuItem.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.googleplus_24;
            this.recentFilesMenuItem.Name = StringLookup.GetString(24095);
            resources.ApplyResources(this.recentFilesMenuItem, StringLookup.GetString(24095));
            this.recentFilesMenuItem.Click += new System.EventHandler(this.OnMenuCommandThreeClick);
            // 
            // clearListMenuItem
            // 
            this.clearListMenuItem.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.linkedin_24;
            this.clearListMenuItem.Name = StringLookup.GetString(24122);
            resources.ApplyResources(this.clearListMenuItem, StringLookup.GetString(24122));
            this.clearListMenuItem.Click += new System.EventHandler(this.OnMenuCommandFourClick);
            // 
            // removeItemMenuItem
            // 
            this.removeItemMenuItem.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.mail;
            this.removeItemMenuItem.Name = StringLookup.GetString(24145);
            resources.ApplyResources(this.removeItemMenuItem, StringLookup.GetString(24145));
            this.removeItemMenuItem.Click += new System.EventHandler(this.OnMenuCommandFiveClick);
            // 
            // tsbPlayOriginal
            // 
            resources.ApplyResources(this.tsbPlayOriginal, StringLookup.GetString(24162));
            this.tsbPlayOriginal.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.media_play;
            this.tsbPlayOriginal.Name = StringLookup.GetString(24162);
            this.tsbPlayOriginal.Click += new System.EventHandler(this.PlayOriginalClicked);
            // 
            // tsbPlayConverted
            // 
            resources.ApplyResources(this.tsbPlayConverted, StringLookup.GetString(24193));
            this.tsbPlayConverted.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.media_play_green;
            this.tsbPlayConverted.Name = StringLookup.GetString(24193);
            this.tsbPlayConverted.Click += new System.EventHandler(this.PlayConvertedClicked);
            // 
            // mainToolSeparator2
            // 
            this.mainToolSeparator2.Name = StringLookup.GetString(24226);
            resources.ApplyResources(this.mainToolSeparator2, StringLookup.GetString(24226));
            // 
            // tsbAddFiles
            // 
            resources.ApplyResources(this.tsbAddFiles, StringLookup.GetString(24265));
            this.tsbAddFiles.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.clock;
            this.tsbAddFiles.Name = StringLookup.GetString(24265);
            this.tsbAddFiles.Click += new System.EventHandler(this.AddFilesClicked);
            // 
            // mainToolSeparator3
            // 
            this.mainToolSeparator3.Name = StringLookup.GetString(24280);
            resources.ApplyResources(this.mainToolSeparator3, StringLookup.GetString(24280));
            // 
            // tsbBatchRotate
            // 
            resources.ApplyResources(this.tsbBatchRotate, StringLookup.GetString(24319));
            this.tsbBatchRotate.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.scroll;
            this.tsbBatchRotate.Name = StringLookup.GetString(24319);
            this.tsbBatchRotate.Click += new System.EventHandler(this.OnBatchRotateClick);
            // 
            // tsbPrevious
            // 
            resources.ApplyResources(this.tsbPrevious, StringLookup.GetString(24348));
            this.tsbPrevious.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.arrow_left_green;
            this.tsbPrevious.Name = StringLookup.GetString(24348);
            this.tsbPrevious.Click += new System.EventHandler(this.PreviousClicked);
            // 
            // tsbNext
            // 
            resources.ApplyResources(this.tsbNext, StringLookup.GetString(24371));
            this.tsbNext.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.arrow_right_green;
            this.tsbNext.Name = StringLookup.GetString(24371);
            this.tsbNext.Click += new System.EventHandler(this.NextClicked);
            // 
            // tsbConvert
            // 
            resources.ApplyResources(this.tsbConvert, StringLookup.GetString(24386));
            this.tsbConvert.ForeColor = System.Drawing.Color.DarkBlue;
            this.tsbConvert.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.flash1;
            this.tsbConvert.Name = StringLookup.GetString(24386);
            this.tsbConvert.Click += new System.EventHandler(this.tsbConvert_Click);
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.rotate180MenuItem,
            this.rotateMenuItem,
            this.noRotateMenuItem,
            this.saveMenuItem,
            this.batchFilesMenuItem,
            this.downloadSoftwareMenuItem,
            this.exitMenuItem});
            resources.ApplyResources(this.menuMain, StringLookup.GetString(21612));
            this.menuMain.Name = StringLookup.GetString(21612);
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.supportMenuItem,
            this.batchRotateMenuItem,
            this.openMenuItem});
            this.fileMenuItem.Name = StringLookup.GetString(15692);
            resources.ApplyResources(this.fileMenuItem, StringLookup.GetString(15692));
            // 
            // supportMenuItem
            // 
            this.supportMenuItem.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.folder1;
            this.supportMenuItem.Name = StringLookup.GetString(13636);
            resources.ApplyResources(this.supportMenuItem, StringLookup.GetString(13636));
            this.supportMenuItem.Click += new System.EventHandler(this.OpenFilesClicked);
            // 
            // batchRotateMenuItem
            // 
            this.batchRotateMenuItem.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.brush2;
            this.batchRotateMenuItem.Name = StringLookup.GetString(15911);
            resources.ApplyResources(this.batchRotateMenuItem, StringLookup.GetString(15911));
            this.batchRotateMenuItem.Click += new System.EventHandler(this.ClearClicked);
            // 
            // openMenuItem
            // 
            this.openMenuItem.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.exit;
            this.openMenuItem.Name = StringLookup.GetString(24407);
            resources.ApplyResources(this.openMenuItem, StringLookup.GetString(24407));
            this.openMenuItem.Click += new System.EventHandler(this.ExitClicked);
            // 
            // rotate180MenuItem
            // 
            this.rotate180MenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.flipHorizontalMenuItem,
            this.flipVerticalMenuItem});
            this.rotate180MenuItem.Name = StringLookup.GetString(15780);
            resources.ApplyResources(this.rotate180MenuItem, StringLookup.GetString(15780));
            // 
            // flipHorizontalMenuItem
            // 
            resources.ApplyResources(this.flipHorizontalMenuItem, StringLookup.GetString(24450));
            this.flipHorizontalMenuItem.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.media_play;
            this.flipHorizontalMenuItem.Name = StringLookup.GetString(24450);
            this.flipHorizontalMenuItem.Click += new System.EventHandler(this.PlayOriginalClicked);
            // 
            // flipVerticalMenuItem
            // 
            resources.ApplyResources(this.flipVerticalMenuItem, StringLookup.GetString(24509));
            this.flipVerticalMenuItem.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.media_play_green;
            this.flipVerticalMenuItem.Name = StringLookup.GetString(24509);
            this.flipVerticalMenuItem.Click += new System.EventHandler(this.PlayConvertedClicked);
            // 
            // rotateMenuItem
            // 
            this.rotateMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.flipMenuItem,
            this.menuWhenFinished,
            this.rotateRightMenuItem,
            this.batchSeparator,
            this.helpContentsMenuItem,
            this.checkUpdatesMenuItem,
            this.viewMenuSeparator,
            this.menuCopyExif,
            this.menuKeepCreationDate,
            this.forumMenuItem,
            this.donateHelpMenuItem,
            this.helpAboutMenuItem,
            this.downloadMenuItem});
            this.rotateMenuItem.Name = StringLookup.GetString(24570);
            resources.ApplyResources(this.rotateMenuItem, StringLookup.GetString(24570));
            // 
            // flipMenuItem
            // 
            this.flipMenuItem.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.preferences;
            this.flipMenuItem.Name = StringLookup.GetString(24621);
            resources.ApplyResources(this.flipMenuItem, StringLookup.GetString(24621));
            this.flipMenuItem.Click += new System.EventHandler(this.OnOptionsClick);
            // 
            // menuWhenFinished
            // 
            this.menuWhenFinished.Name = StringLookup.GetString(24670);
            resources.ApplyResources(this.menuWhenFinished, StringLookup.GetString(24670));
            // 
            // rotateRightMenuItem
            // 
            this.rotateRightMenuItem.Name = StringLookup.GetString(24729);
            resources.ApplyResources(this.rotateRightMenuItem, StringLookup.GetString(24729));
            this.rotateRightMenuItem.Click += new System.EventHandler(this.OnOutputFilepathClick);
            // 
            // batchSeparator
            // 
            this.batchSeparator.Name = StringLookup.GetString(24790);
            resources.ApplyResources(this.batchSeparator, StringLookup.GetString(24790));
            // 
            // helpContentsMenuItem
            // 
            this.helpContentsMenuItem.Name = StringLookup.GetString(24827);
            resources.ApplyResources(this.helpContentsMenuItem, StringLookup.GetString(24827));
            this.helpContentsMenuItem.Click += new System.EventHandler(this.HelpContentsClicked);
            // 
            // checkUpdatesMenuItem
            // 
            this.checkUpdatesMenuItem.Name = StringLookup.GetString(24890);
            resources.ApplyResources(this.checkUpdatesMenuItem, StringLookup.GetString(24890));
            this.checkUpdatesMenuItem.Click += new System.EventHandler(this.CheckUpdatesClicked);
            // 
            // viewMenuSeparator
            // 
            this.viewMenuSeparator.Name = StringLookup.GetString(16168);
            resources.ApplyResources(this.viewMenuSeparator, StringLookup.GetString(16168));
            // 
            // menuCopyExif
            // 
            this.menuCopyExif.CheckOnClick = true;
            this.menuCopyExif.Name = StringLookup.GetString(24953);
            resources.ApplyResources(this.menuCopyExif, StringLookup.GetString(24953));
            this.menuCopyExif.Click += new System.EventHandler(this.CopyExifClicked);
            // 
            // menuKeepCreationDate
            // 
            this.menuKeepCreationDate.CheckOnClick = true;
            this.menuKeepCreationDate.Name = StringLookup.GetString(25056);
            resources.ApplyResources(this.menuKeepCreationDate, StringLookup.GetString(25056));
            this.menuKeepCreationDate.Click += new System.EventHandler(this.KeepCreationDateClicked);
            // 
            // forumMenuItem
            // 
            this.forumMenuItem.CheckOnClick = true;
            this.forumMenuItem.Name = StringLookup.GetString(25153);
            resources.ApplyResources(this.forumMenuItem, StringLookup.GetString(25153));
            this.forumMenuItem.Click += new System.EventHandler(this.ForumOptionClicked);
            // 
            // donateHelpMenuItem
            // 
            this.donateHelpMenuItem.CheckOnClick = true;
            this.donateHelpMenuItem.Name = StringLookup.GetString(25266);
            resources.ApplyResources(this.donateHelpMenuItem, StringLookup.GetString(25266));
            // 
            // helpAboutMenuItem
            // 
            this.helpAboutMenuItem.CheckOnClick = true;
            this.helpAboutMenuItem.Name = StringLookup.GetString(25339);
            resources.ApplyResources(this.helpAboutMenuItem, StringLookup.GetString(25339));
            // 
            // downloadMenuItem
            // 
            this.downloadMenuItem.Name = StringLookup.GetString(25416);
            resources.ApplyResources(this.downloadMenuItem, StringLookup.GetString(25416));
            this.downloadMenuItem.Click += new System.EventHandler(this.DownloadClicked);
            // 
            // noRotateMenuItem
            // 
            this.noRotateMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemThree,
            this.menuItemFour,
            this.viewMenuSeparator2,
            this.batchMenuItem});
            this.noRotateMenuItem.Name = StringLookup.GetString(25519);
            resources.ApplyResources(this.noRotateMenuItem, StringLookup.GetString(25519));
            // 
            // menuItemThree
            // 
            resources.ApplyResources(this.menuItemThree, StringLookup.GetString(25564));
            this.menuItemThree.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.flash;
            this.menuItemThree.Name = StringLookup.GetString(25564);
            this.menuItemThree.Click += new System.EventHandler(this.tsbConvert_Click);
            // 
            // menuItemFour
            // 
            resources.ApplyResources(this.menuItemFour, StringLookup.GetString(25625));
            this.menuItemFour.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.clock;
            this.menuItemFour.Name = StringLookup.GetString(25625);
            this.menuItemFour.Click += new System.EventHandler(this.AddFilesClicked);
            // 
            // viewMenuSeparator2
            // 
            this.viewMenuSeparator2.Name = StringLookup.GetString(25674);
            resources.ApplyResources(this.viewMenuSeparator2, StringLookup.GetString(25674));
            // 
            // batchMenuItem
            // 
            this.batchMenuItem.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.scroll;
            this.batchMenuItem.Name = StringLookup.GetString(25711);
            resources.ApplyResources(this.batchMenuItem, StringLookup.GetString(25711));
            this.batchMenuItem.Click += new System.EventHandler(this.OnBatchRotateClick);
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.languageMenuFirst,
            this.languageMenuSecond});
            this.saveMenuItem.Name = StringLookup.GetString(25768);
            resources.ApplyResources(this.saveMenuItem, StringLookup.GetString(25768));
            // 
            // languageMenuFirst
            // 
            this.languageMenuFirst.Name = StringLookup.GetString(25819);
            resources.ApplyResources(this.languageMenuFirst, StringLookup.GetString(25819));
            // 
            // languageMenuSecond
            // 
            this.languageMenuSecond.Name = StringLookup.GetString(25874);
            resources.ApplyResources(this.languageMenuSecond, StringLookup.GetString(25874));
            // 
            // batchFilesMenuItem
            // 
            this.batchFilesMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.batchFilesMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.batchStartMenuItem,
            this.batchStopMenuItem});
            resources.ApplyResources(this.batchFilesMenuItem, StringLookup.GetString(25929));
            this.batchFilesMenuItem.Name = StringLookup.GetString(25929);
            // 
            // batchStartMenuItem
            // 
            this.batchStartMenuItem.BackColor = System.Drawing.Color.Gold;
            this.batchStartMenuItem.Name = StringLookup.GetString(25970);
            resources.ApplyResources(this.batchStartMenuItem, StringLookup.GetString(25970));
            this.batchStartMenuItem.Click += new System.EventHandler(this.OnWebsiteClick);
            // 
            // batchStopMenuItem
            // 
            this.batchStopMenuItem.Name = StringLookup.GetString(26033);
            resources.ApplyResources(this.batchStopMenuItem, StringLookup.GetString(26033));
            this.batchStopMenuItem.Click += new System.EventHandler(this.OnAboutClick);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpMenuItem,
            this.batchOptionsMenuItem,
            this.websiteMenuItem,
            this.menuCheckWeekly,
            this.aboutMenuItem,
            this.fileMenuSeparator,
            this.convertMenuItem,
            this.optionsMenuItem,
            this.donateMenuItem});
            this.exitMenuItem.Name = StringLookup.GetString(26098);
            resources.ApplyResources(this.exitMenuItem, StringLookup.GetString(26098));
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.help2;
            this.helpMenuItem.Name = StringLookup.GetString(26141);
            resources.ApplyResources(this.helpMenuItem, StringLookup.GetString(26141));
            this.helpMenuItem.Click += new System.EventHandler(this.OpenDonateClicked);
            // 
            // batchOptionsMenuItem
            // 
            this.batchOptionsMenuItem.BackColor = System.Drawing.Color.Gold;
            resources.ApplyResources(this.batchOptionsMenuItem, StringLookup.GetString(26194));
            this.batchOptionsMenuItem.Name = StringLookup.GetString(26194);
            this.batchOptionsMenuItem.Click += new System.EventHandler(this.OpenWebsiteClicked);
            // 
            // websiteMenuItem
            // 
            this.websiteMenuItem.Name = StringLookup.GetString(26253);
            resources.ApplyResources(this.websiteMenuItem, StringLookup.GetString(26253));
            this.websiteMenuItem.Click += new System.EventHandler(this.ShowAboutDialog);
            // 
            // menuCheckWeekly
            // 
            this.menuCheckWeekly.CheckOnClick = true;
            this.menuCheckWeekly.Name = StringLookup.GetString(26298);
            resources.ApplyResources(this.menuCheckWeekly, StringLookup.GetString(26298));
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.edit;
            this.aboutMenuItem.Name = StringLookup.GetString(26385);
            resources.ApplyResources(this.aboutMenuItem, StringLookup.GetString(26385));
            this.aboutMenuItem.Click += new System.EventHandler(this.SendFeedbackClicked);
            // 
            // fileMenuSeparator
            // 
            this.fileMenuSeparator.Name = StringLookup.GetString(15956);
            resources.ApplyResources(this.fileMenuSeparator, StringLookup.GetString(15956));
            // 
            // convertMenuItem
            // 
            resources.ApplyResources(this.convertMenuItem, StringLookup.GetString(26414));
            this.convertMenuItem.ForeColor = System.Drawing.Color.DarkBlue;
            this.convertMenuItem.Name = StringLookup.GetString(26414);
            this.convertMenuItem.Click += new System.EventHandler(this.OpenForumClicked);
            // 
            // optionsMenuItem
            // 
            this.optionsMenuItem.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.twitter_24;
            this.optionsMenuItem.Name = StringLookup.GetString(26501);
            resources.ApplyResources(this.optionsMenuItem, StringLookup.GetString(26501));
            this.optionsMenuItem.Click += new System.EventHandler(this.OpenSupportClicked);
            // 
            // donateMenuItem
            // 
            this.donateMenuItem.Image = global::VideoRotatorAndFlipper.AppHelpers.Icons.earth;
            this.donateMenuItem.Name = StringLookup.GetString(26570);
            resources.ApplyResources(this.donateMenuItem, StringLookup.GetString(26570));
            this.donateMenuItem.Click += new System.EventHandler(this.OpenPurchaseClicked);
            // 
            // downloadSoftwareMenuItem
            // 
            this.downloadSoftwareMenuItem.Name = StringLookup.GetString(26655);
            resources.ApplyResources(this.downloadSoftwareMenuItem, StringLookup.GetString(26655));
            // 
            // frmMain
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, StringLookup.GetString(13519));
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.convertedTimeLabel);
            this.Controls.Add(this.convertedPanel);
            this.Controls.Add(this.convertedNameLabel);
            this.Controls.Add(this.flipToolStrip);
            this.Controls.Add(this.convertedPreview);
            this.Controls.Add(this.rotateToolStrip);
            this.Controls.Add(this.originalPreview);
            this.Controls.Add(this.originalPanel);
            this.Controls.Add(this.mainToolStrip);
            this.Controls.Add(this.menuMain);
            this.Name = StringLookup.GetString(26722);
            this.ShowInTaskbar = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOver);
            this.Resize += new System.EventHandler(this.OnFormResize);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.convertedPanel.ResumeLayout(false);
            this.convertedPanel.PerformLayout();
            this.flipToolStrip.ResumeLayout(false);
            this.flipToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.convertedPreview)).EndInit();
            this.rotateToolStrip.ResumeLayout(false);
            this.rotateToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.originalPreview)).EndInit();
            this.originalPanel.ResumeLayout(false);
            this.originalPanel.PerformLayout();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
