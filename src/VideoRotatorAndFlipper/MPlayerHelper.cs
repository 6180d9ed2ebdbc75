/*
 * Drives an external mplayer process that draws into a picture box and keeps a set of player
 * controls in step with it. The constructor prepares one reusable Process in slave mode, OpenFile
 * kills and restarts it with a file, and every other action sends text commands through
 * SendCommand to its standard input. Playback state lives only in PlayerState, and the position
 * slider counts seconds that the timer advances locally; mplayer is never asked for its position.
 * ChangePositionManually separates a user dragging the slider from code setting it, and stopping
 * resets the controls and the matching toolbar button on frmMain.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using App.Localization;

namespace VideoRotatorAndFlipper
{
    public class MPlayerHelper
    {
        #region declarations
        public GlowButton.GlowButton btnPlay;
        public GlowButton.GlowButton btnFastForward;
        public GlowButton.GlowButton btnRewind;
        public GlowButton.GlowButton btnStop;
        public GlowButton.GlowButton btnMute;
        public MediaSlider.MediaSlider msPosition;
        public MediaSlider.MediaSlider msVolume;
        public Label lblTime;
        public Timer timPlayerPosition;

        /// <summary>
        /// btnPlay_Click divides this by 1000 to set the slider's maximum in seconds; DurationStr
        /// is shown after the slash in the time label.
        /// </summary>
        public int DurationMsecs;
        public string DurationStr;

        /// <summary>
        /// The same Process object is reused; OpenFile changes its Arguments and starts it again
        /// for each playback.
        /// </summary>
        public Process psMPlayer = null;
        public string Filepath = "";
        /// <summary>
        /// This is updated only from the commands this class sends, so it reflects the buttons
        /// pressed rather than the player's real state.
        /// </summary>
        public PlayerStateEnum PlayerState = PlayerStateEnum.Stopped;
        string MPlayerArguments = "";
        /// <summary>
        /// Placed between the base arguments and the quoted file path each time the process starts.
        /// </summary>
        public string ExtraArgs = "";

        /// <summary>
        /// True between mouse down and mouse up on the position slider; while set, ValueChanged
        /// turns value changes into seeks and SeekPosition leaves the slider value alone.
        /// </summary>
        bool ChangePositionManually = false;
        #endregion

        #region constructor
        public MPlayerHelper(GlowButton.GlowButton _btnPlay, GlowButton.GlowButton _btnFastForward, GlowButton.GlowButton _btnRewind,
            GlowButton.GlowButton _btnStop, GlowButton.GlowButton _btnMute, MediaSlider.MediaSlider _msPosition, 
            MediaSlider.MediaSlider _msVolume, Label _lblTime, Timer _timPlayerPosition, PictureBox _picPlayer)
        {
            btnPlay = _btnPlay;
            btnFastForward = _btnFastForward;
            btnRewind = _btnRewind;
            btnStop = _btnStop;
            btnMute = _btnMute;
            msPosition = _msPosition;
            msVolume = _msVolume;
            lblTime = _lblTime;
            timPlayerPosition = _timPlayerPosition;

            psMPlayer = new Process();
            psMPlayer.StartInfo.FileName = "mplayer.exe";
            psMPlayer.StartInfo.CreateNoWindow = true;
            psMPlayer.StartInfo.UseShellExecute = false;
            // Standard input is redirected so SendCommand can write to it, which requires
            // UseShellExecute to be false.
            psMPlayer.StartInfo.RedirectStandardInput = true;

            // -slave makes mplayer read the commands SendCommand writes to its standard input.
            MPlayerArguments = "-slave -vo directx:nooverlay ";
            MPlayerArguments += "-ao directx ";
            MPlayerArguments += "-osdlevel 0 ";

            // -wid passes the picture box's window handle so mplayer draws video inside it instead
            // of its own window.
            MPlayerArguments = MPlayerArguments + "-wid " + _picPlayer.Handle.ToString();
        }
        #endregion

        #region methods
        public void OpenFile(string filepath)
        {
            if(filepath == null) return;

            // Quotes keep a path with spaces as one argument.
            string temp =  "\"" + filepath + "\"";

            Filepath = filepath;

            try
            {
                // Kill throws if the process was never started or has already exited; the empty
                // catch lets the restart go on in those cases.
                psMPlayer.Kill();
            }
            catch { }
            try
            {
                // Order is base arguments, then ExtraArgs, then the quoted path, so the file
                // always comes last.
                psMPlayer.StartInfo.Arguments = MPlayerArguments + " " + ExtraArgs + " " + temp;
                psMPlayer.Start();
            }
            catch (Exception ex)
            {
                // A failed start is shown to the user and not rethrown; Filepath has already been
                // set to the new path.
                AppInfo.ShowError(ex);
            }
        }

        /// <summary>
        /// Returns false when the process is null, has exited, or the check or write throws, for
        /// example before the first start; each command is sent as one line.
        /// </summary>
        public bool SendCommand(string cmd)
        {
            try
            {
                if (psMPlayer != null && !psMPlayer.HasExited)
                {
                    psMPlayer.StandardInput.Write(cmd + "\n");
                    return true;
                }
                else
                    return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// The argument is used as seconds, which is what callers pass from the slider: 75 becomes
        /// "75.0" and the command "seek 75.0 2", where type 2 is an absolute seek.
        /// </summary>
        public void SeekPosition(int msecs)
        {
            // Nothing is sent while stopped, since no process is playing.
            if (PlayerState == PlayerStateEnum.Stopped) return;
            if(Filepath == null) return;

            string pause = "";
            // When paused, the "pausing_keep" prefix keeps mplayer paused after the seek.
            if (PlayerState == PlayerStateEnum.Paused || PlayerState == PlayerStateEnum.Stopped)
            {
                pause = "pausing_keep ";//this keeps player on pause state
            }

            TimeSpan span = new TimeSpan(0,0,0, msecs, 0);
            // The en-US culture forces a dot as the decimal separator whatever the system culture
            // is.
            string seconds = span.TotalSeconds.ToString("0.0", new CultureInfo("en-US"));

            bool success = SendCommand(pause + "seek " + seconds + " 2");

            // During a drag the slider already holds the target, so it is not overwritten.
            if (!ChangePositionManually)
            {
                msPosition.Value = msecs;
            }
        }
        #endregion

        #region events
        /// <summary>
        /// While playing, each tick moves the slider one second and redraws the label; 3725 shows
        /// "01:02:05 / " plus DurationStr. When one more step would pass Maximum, playback is
        /// stopped instead.
        /// </summary>
        public void timPlayerPosition_Tick(object sender, EventArgs e)
        {
            if (PlayerState == PlayerStateEnum.Playing)
            {
                if ((msPosition.Value + 1) <= msPosition.Maximum)
                {
                    msPosition.Value = msPosition.Value + 1;
                    // The slider value goes in as seconds, and TimeSpan carries the surplus into
                    // minutes and hours.
                    TimeSpan span = new TimeSpan(0, 0, msPosition.Value);
                    lblTime.Text = span.Hours.ToString("00") + ":" +
                                   span.Minutes.ToString("00") + ":" +
                                   span.Seconds.ToString("00") + " / " + DurationStr;
                }
                else
                {
                    btnStop_Click(null, null);
                }
            }
        }

        public void btnPlay_Click(object sender, EventArgs e)
        {
            // Filepath starts as an empty string, so the button does nothing until a file has been
            // set.
            if (Filepath != string.Empty)
            {
                if (PlayerState == PlayerStateEnum.Playing)
                {
                    //PAUSE
                    btnPlay.Image = ImageResources.play;
                    // Pause and resume both send "pause", which toggles mplayer, so the state
                    // switch here must stay in step with the process.
                    bool success = SendCommand("pause");
                    PlayerState = PlayerStateEnum.Paused;
                }
                else if (PlayerState == PlayerStateEnum.Paused)
                {
                    //CONTINUE
                    btnPlay.Image = ImageResources.pause;
                    bool success = SendCommand("pause");
                    PlayerState = PlayerStateEnum.Playing;
                    // On resume, mute or the slider volume is sent again.
                    if (btnMute.Checked)
                    {
                        success = SendCommand("mute 1");
                    }
                    else
                    {
                        success = SendCommand("volume " + msVolume.Value.ToString());
                    }
                }
                else if (PlayerState == PlayerStateEnum.Stopped)
                {
                    //PLAY
                    OpenFile(Filepath);
                    // Playback starts again from the beginning: the range becomes 0 to the
                    // duration in whole seconds, so a DurationMsecs of 90500 gives a Maximum of
                    // 90.
                    msPosition.Value = 0;
                    msPosition.Maximum = DurationMsecs / 1000;
                    // The state is set to Playing before SeekPosition below, because SeekPosition
                    // returns at once when stopped.
                    PlayerState = PlayerStateEnum.Playing;

                    //jump to the start position, if available
                    if (frmMain.Instance.TimeWasSet)
                    {
                        // With a time range set, the slider is narrowed to it: StartTime 10000 and
                        // EndTime 40000 give a range of 10 to 40, and the new process is told to
                        // seek to 10 seconds.
                        msPosition.Value = frmMain.Instance.StartTime / 1000;
                        msPosition.Maximum = frmMain.Instance.EndTime / 1000;
                        msPosition.Minimum = frmMain.Instance.StartTime / 1000;
                        SeekPosition(msPosition.Value);
                    }

                    // Sent after the restart so the new process picks up the current mute or
                    // volume setting.
                    if (btnMute.Checked)
                    {
                        bool success = SendCommand("mute 1");
                    }
                    else
                    {
                        bool success = SendCommand("volume " + msVolume.Value.ToString());
                    }
                    btnStop.Enabled = true;
                    btnFastForward.Enabled = true;
                    btnRewind.Enabled = true;
                    btnPlay.Image = ImageResources.pause;
                }
            }
        }

        /// <summary>
        /// The slider target is capped at Maximum (value 85, maximum 90 gives 90), while mplayer
        /// gets a relative seek of 10 seconds from its own position.
        /// </summary>
        public void btnFastForward_Click(object sender, EventArgs e)
        {
            int newpos;
            newpos = msPosition.Value + 10;
            if((msPosition.Value + 10) > msPosition.Maximum)
            {
                newpos = msPosition.Maximum;
            }

            string pause = "";
            if (PlayerState == PlayerStateEnum.Paused)
            {
                pause = "pausing_keep ";
            }

            bool success = SendCommand(pause + "seek 10 0");
            msPosition.Value = newpos;
        }

        public void btnMute_Click(object sender, EventArgs e)
        {
            // Without an argument, mplayer toggles mute; "pausing_keep" keeps a paused player paused.
            SendCommand((PlayerState == PlayerStateEnum.Paused ? "pausing_keep " : "") + "mute");
        }

        public void btnStop_Click(object sender, EventArgs e)
        {
            // The state is set first so that resetting the slider below does not turn into a seek.
            PlayerState = PlayerStateEnum.Stopped;
            bool success = SendCommand("stop");
            // The process is killed after "stop"; a failed Kill is ignored.
            try { psMPlayer.Kill(); }
            catch { }
            // The slider returns to Minimum, which is the start time when a time range was set.
            msPosition.Value = msPosition.Minimum;
            btnPlay.Image = ImageResources.play;
            btnFastForward.Enabled = false;
            btnRewind.Enabled = false;
            // Reference comparison picks which of frmMain's two toolbar buttons this helper
            // drives, resetting its tag, image and translated text.
            if (this == frmMain.Instance.MPlayerHelperConv)
            {
                frmMain.Instance.tsbPlayConverted.Tag = "stop";
                frmMain.Instance.tsbPlayConverted.Image = ImageResources.media_play_green;
                frmMain.Instance.tsbPlayConverted.Text = Translator.TranslateIt("Play converted file");
            }
            else if(this == frmMain.Instance.MPlayerHelperOrig)
            {
                frmMain.Instance.tsbPlayOriginal.Tag = "stop";
                frmMain.Instance.tsbPlayOriginal.Image = ImageResources.media_play;
                frmMain.Instance.tsbPlayOriginal.Text = Translator.TranslateIt("Play original file");
            }
        }

        /// <summary>
        /// Mirrors fast forward: the slider target is held at Minimum or above, and mplayer gets a
        /// relative seek of minus 10 seconds.
        /// </summary>
        public void btnRewind_Click(object sender, EventArgs e)
        {
            int newpos;
            newpos = msPosition.Value - 10;
            if ((msPosition.Value - 10) < msPosition.Minimum)
            {
                newpos = msPosition.Minimum;
            }

            string pause = "";
            if (PlayerState == PlayerStateEnum.Paused)
            {
                pause = "pausing_keep ";
            }

            bool success = SendCommand(pause + "seek -10 0");
            msPosition.Value = newpos;
        }

        public void msVolume_ValueChanged(object sender, EventArgs e)
        {
            // Forwards the slider value as the volume, keeping a paused player paused.
            bool success = SendCommand((PlayerState == PlayerStateEnum.Paused ? "pausing_keep " : "") + "volume " + msVolume.Value.ToString());
        }

        public void msPosition_MouseDown(object sender, MouseEventArgs e)
        {
            ChangePositionManually = true;
        }

        public void msPosition_MouseUp(object sender, MouseEventArgs e)
        {
            if (ChangePositionManually)
            {
                // The flag is cleared before seeking so SeekPosition also writes the final value
                // back to the slider.
                ChangePositionManually = false;
                //do jump in time
                SeekPosition(msPosition.Value);
            }
        }

        public void msPosition_ValueChanged(object sender, EventArgs e)
        {
            // While the user drags and playback is not stopped, each change of value seeks.
            if (ChangePositionManually && PlayerState != PlayerStateEnum.Stopped)
            {
                //do jump in time
                SeekPosition(msPosition.Value);
            }

            // Reaching Maximum stops playback whatever moved the slider there: a drag, the timer
            // or fast forward.
            if (msPosition.Value == msPosition.Maximum)
            {
                btnStop_Click(null, null);
            }
        }
        #endregion

        #region Enums
        /// <summary>
        /// Playing, Paused and Stopped are the only states PlayerState takes, and each button
        /// handler branches on them.
        /// </summary>
        public enum PlayerStateEnum
        {
            Playing,
            Paused,
            Stopped
        }
        #endregion
    }
}
