/*
 * Runs queued video join jobs one after another through an external ffmpeg process and handles the
 * main form's menus, timers and end-of-batch actions. ExecuteBatchJoins opens a progress form,
 * then for each job calls CreateFFMpegProcess, sets the arguments and waits on conversionWorker,
 * running extra passes for two-pass encoding, normalization and unfiltered re-joins. While ffmpeg
 * runs, OnFFMpegErrorDataReceived reads stderr and turns time stamps into CompletedSecs progress
 * and error lines into errstr. Each job's errstr becomes a BatchResult, and the collected results
 * fill a success/failure tree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Web;
using VideoRotatorAndFlipper.AppHelpers;
namespace VideoRotatorAndFlipper
{
    public partial class frmMain : CustomForm
    {
        /// <summary>
        /// One entry point acts as a toggle: while a batch runs it pauses, while paused it resumes,
        /// and otherwise it starts the batch over lstj. totalDuration becomes the overall bar
        /// maximum and is expected to be the sum of the jobs' DurationMsecs.
        /// </summary>
        public void ExecuteBatchJoins(List<JoinArgs> lstj, int totalDuration)
        {
            try
            {
                JoinArgs j = null;
                string output = "";

                if (ConversionStarted)
                {
                    //conversion started - so pause conversion
                    if (!psFFMpeg.HasExited)
                    {
                        // Suspending the ffmpeg process keeps its partial output and position, so
                        // resume continues the same job. The timer is stopped so
                        // ConversionProgressTime does not grow while paused.
                        ProcessControl.SuspendProcess(psFFMpeg.Id);
                        ConversionPaused = true;
                        ConversionStarted = false;
                        conversionTimer.Enabled = false;
                        if (frmProgress.Instance != null)
                        {
                            frmProgress.Instance.btnPause.Image = Icons.flash1;
                            frmProgress.Instance.btnPause.Text = TextHelper.Localize("Resume");
                            frmProgress.Instance.timTime.Enabled = false;
                        }                        
                    }
                }
                else if (ConversionPaused)
                {
                    //conversion is paused - so resume conversion
                    ConversionStarted = true;
                    ConversionPaused = false;
                    conversionTimer.Enabled = true;
                    // Flags and timer are set before the process resumes, so stderr progress
                    // arriving right away is handled as a running conversion.
                    ProcessControl.ResumeProcess(psFFMpeg.Id);
                    if (frmProgress.Instance != null)
                    {
                        frmProgress.Instance.btnPause.Image = Icons.media_pause;
                        frmProgress.Instance.btnPause.Text = TextHelper.Localize("Pause");
                        frmProgress.Instance.timTime.Enabled = true;
                    }
                }
                else
                {
                    //start conversion
                    lstBatchResult.Clear();
                    // Results from any earlier batch were just cleared, and the stop flag is reset
                    // so an earlier stop does not end this batch at its first check.
                    ConversionStopped = false;
                    ConversionStarted = true;
                    conversionTimer.Enabled = true;

                    // create progress form
                    frmProgress frmp = new frmProgress(true);
                    // The progress form is owned by whichever window started the batch, and that
                    // window is disabled while jobs run. The same visibility test picks which
                    // window to re-enable after the loop and in the outer finally.
                    if (frmBatchRotate.Instance != null && frmBatchRotate.Instance.Visible)
                    {
                        frmp.Show(frmBatchRotate.Instance);
                        frmBatchRotate.Instance.Enabled = false;
                    }
                    else
                    {
                        frmp.Show(this);
                        SetControlsEnabled(false);
                    }                    

                    frmp.timTime.Enabled = true;

                    frmp.pbarTotal.Maximum = totalDuration;
                    frmp.pbarTotal.Value = 0;
                    int prevProgressValue = 0;

                    // ExplicitOutputFilepath is saved here and put back after every job in the
                    // finally block below.
                    output = ExplicitOutputFilepath;

                    for (int k = 0; k < lstj.Count; k++)
                    {
                        try
                        {
                            frmp.lblJoinNumber.Text = (k + 1).ToString() + " /" + lstj.Count.ToString(); ;

                            int prevCurDuration = 0; 
                            if (k > 0)
                            {
                                // The overall bar moves forward by the previous job's duration at
                                // the start of each job. With durations 5000 and 3000 it is set to
                                // 0 for job 1, 5000 for job 2 and 8000 for job 3.
                                prevCurDuration = lstj[k - 1].DurationMsecs;
                            }

                            frmp.pbarTotal.Value = prevProgressValue + prevCurDuration;
                            prevProgressValue = frmp.pbarTotal.Value;
                            // PreviousTotalProgress lets the progress form add the current job's
                            // progress on top of the jobs already finished.
                            frmp.PreviousTotalProgress = frmp.pbarTotal.Value;

                            CompletedSecs = 0;
                            // errstr is cleared per job, so each BatchResult holds only the
                            // messages of its own job.
                            errstr = "";
                            j = lstj[k];

                            frmp.progressBar1.Maximum = j.DurationMsecs;
                            frmp.progressBar1.Value = 0;

                            // A job with no output path is recorded as failed. continue skips its
                            // encoding, but the finally block still cleans up and adds its result.
                            if (j.JoinFile == "")
                            {
                                errstr += "Could not join files.\r\n";
                                frmp.pbarTotal.Value = prevProgressValue + lstj[k].DurationMsecs;
                                continue;
                            }

                            if (!Directory.Exists(Path.GetDirectoryName(j.JoinFile)))
                            {

                                try
                                {
                                    // A missing output folder is created. If that fails, the job
                                    // is recorded as failed and skipped.
                                    DirectoryInfo d = Directory.CreateDirectory(Path.GetDirectoryName(j.JoinFile));
                                }
                                catch
                                {
                                    errstr += "Could not create joined video directory.\r\n";
                                    frmp.pbarTotal.Value = prevProgressValue + lstj[k].DurationMsecs;
                                    continue;
                                }
                            }

                            FirstOutputFile = j.JoinFile;

                            // Any file already at the output path is removed first, so the
                            // File.Exists check after encoding reflects this run only.
                            if (File.Exists(FirstOutputFile))
                            {
                                File.Delete(FirstOutputFile);
                            }

                            frmp.lblOutputFile.Text = System.IO.Path.GetFileName(j.JoinFile);
                            if (Properties.Settings.Default.OFTwoPass)
                            {
                                // Every encoder run checks for a stop first; break still runs the
                                // finally block for this job, then the close below.
                                if (ConversionStopped)
                                    break;

                                CreateFFMpegProcess();
                                // The first pass writes its video to the null device. Only the
                                // second pass writes JoinFile.
                                psFFMpeg.StartInfo.Arguments = j.Args + " -pass 1 " + Properties.Settings.Default.OF1stPassParameters + " -f rawvideo -y nul";
                                conversionWorker.RunWorkerAsync();
                                // Waiting with DoEvents keeps the UI handling clicks. A Pause or
                                // Stop click re-enters this method or sets ConversionStopped,
                                // which the checks before each run read.
                                while (conversionWorker.IsBusy)
                                {
                                    Application.DoEvents();
                                }

                                if (ConversionStopped)
                                    break;

                                CreateFFMpegProcess();
                                psFFMpeg.StartInfo.Arguments = j.Args + " -pass 2 " + Properties.Settings.Default.OF2ndPassParameters + " \"" + j.JoinFile + "\"";
                                conversionWorker.RunWorkerAsync();
                                while (conversionWorker.IsBusy)
                                {
                                    Application.DoEvents();
                                }
                            }
                            else
                            {
                                if (ConversionStopped)
                                    break;

                                CreateFFMpegProcess();
                                psFFMpeg.StartInfo.Arguments = j.Args + " \"" + j.JoinFile + "\"";
                                conversionWorker.RunWorkerAsync();
                                while (conversionWorker.IsBusy)
                                {
                                    Application.DoEvents();
                                }
                            }

                            // When normalization is set, the joined file is renamed to
                            // NormalizeFile and NormalizeArgs1 runs on it. GetNormalizeArgs then
                            // builds the second run's arguments from the ffmpeg text captured in
                            // LastFFMpegOutput.
                            if (j.NormalizeArgs1 != string.Empty)
                            {
                                if (ConversionStopped)
                                    break;
                                File.Move(j.JoinFile, j.NormalizeFile);

                                CreateFFMpegProcess();
                                psFFMpeg.StartInfo.Arguments = j.NormalizeArgs1;
                                conversionWorker.RunWorkerAsync();
                                while (conversionWorker.IsBusy)
                                {
                                    Application.DoEvents();
                                }
                                j.NormalizeArgs2 = JoinArgsHelper.GetNormalizeArgs(j.NormalizeArgs2, LastFFMpegOutput);
                                // A non-empty result writes the normalized video back to JoinFile,
                                // leaving NormalizeFile for the finally block to delete.
                                if (j.NormalizeArgs2 != string.Empty)
                                {

                                    if (ConversionStopped)
                                        break;

                                    CreateFFMpegProcess();

                                    psFFMpeg.StartInfo.Arguments = j.NormalizeArgs2 + " \"" + j.JoinFile + "\"";
                                    conversionWorker.RunWorkerAsync();
                                    while (conversionWorker.IsBusy)
                                    {
                                        Application.DoEvents();
                                    }
                                }
                                else
                                {
                                    if (ConversionStopped)
                                        break;

                                    // With no second run, the renamed file is moved back to
                                    // JoinFile. NormalizeFile is cleared so the cleanup below does
                                    // not look for it.
                                    File.Move(j.NormalizeFile, j.JoinFile);
                                    j.NormalizeFile = "";
                                }
                            }

                            // The joined file is moved aside to JoinFileWithNoFilter and
                            // re-encoded with JoinArgsWithNoFilter into JoinFile. The moved copy
                            // is deleted in the finally block.
                            if (j.JoinFileWithNoFilter != string.Empty)
                            {
                                if (ConversionStopped)
                                    break;
                                File.Move(j.JoinFile, j.JoinFileWithNoFilter);

                                CreateFFMpegProcess();
                                psFFMpeg.StartInfo.Arguments = j.JoinArgsWithNoFilter + " \"" + j.JoinFile + "\"";
                                conversionWorker.RunWorkerAsync();
                                while (conversionWorker.IsBusy)
                                {
                                    Application.DoEvents();
                                }
                            }

                            // Metadata and dates are copied only if the output exists. The source
                            // is always the job's first input file.
                            if (File.Exists(FirstOutputFile))
                            {
                                if (Properties.Settings.Default.CopyEXIF)
                                {
                                    Process psExiftool = new Process();

                                    psExiftool.StartInfo.FileName = Path.Combine(Application.StartupPath, @"tools\exiftool.exe");
                                    // exiftool copies tags from the first input into the output.
                                    // It keeps a backup copy ending in "_original", which is
                                    // deleted next, and a failed delete is ignored.
                                    psExiftool.StartInfo.Arguments = "-tagsFromFile \"" + j.InputVideoFiles[0] + "\" \"" + FirstOutputFile + "\"";
                                    psExiftool.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                                    psExiftool.StartInfo.UseShellExecute = true;
                                    psExiftool.Start();
                                    // The hidden exiftool run is awaited with DoEvents so the
                                    // progress form stays responsive.
                                    while (!psExiftool.HasExited)
                                    {
                                        Application.DoEvents();
                                    }

                                    if (File.Exists(FirstOutputFile + "_original"))
                                    {
                                        try
                                        {
                                            File.Delete(FirstOutputFile + "_original");
                                        }
                                        catch { }
                                    }
                                    psExiftool.Dispose();
                                    psExiftool = null;
                                }

                                if (Properties.Settings.Default.KeepCreationDate)
                                {
                                    FileInfo fi1 = new FileInfo(j.InputVideoFiles[0]);
                                    FileInfo fi2 = new FileInfo(FirstOutputFile);

                                    // Both local and UTC creation times are copied from the first
                                    // input file.
                                    fi2.CreationTime = fi1.CreationTime;
                                    fi2.CreationTimeUtc = fi1.CreationTimeUtc;
                                }

                                if (Properties.Settings.Default.KeepLastModDate)
                                {
                                    FileInfo fi1 = new FileInfo(j.InputVideoFiles[0]);
                                    FileInfo fi2 = new FileInfo(FirstOutputFile);

                                    fi2.LastWriteTime = fi1.LastWriteTime;
                                    fi2.LastWriteTimeUtc = fi1.LastWriteTimeUtc;
                                }
                            }
                        }
                        catch (Exception ec)
                        {
                            // An exception ends only the current job. Its path is added to errstr,
                            // and the loop goes on with the next job.
                            errstr += TextHelper.Localize("Error occured") + " " + j.JoinFile + "\r\n";
                        }
                        finally
                        {
                            // The finally runs after success, an error, continue or a stop break,
                            // so temporary files are removed and a result is recorded in every
                            // case.
                            ExplicitOutputFilepath = output;
                            if (j != null)
                            {
                                // Intermediate resized files of the job are deleted. A failed
                                // delete is added to the job's message instead of stopping the
                                // cleanup.
                                for (int j2 = 0; j2 < j.ResizeOutputFilepaths.Count; j2++)
                                {
                                    try
                                    {
                                        if (File.Exists(j.ResizeOutputFilepaths[j2]))
                                        {
                                            File.Delete(j.ResizeOutputFilepaths[j2]);
                                        }
                                    }
                                    catch
                                    {
                                        errstr += TextHelper.Localize("Couldn't delete temporary file: ") + " " + j.ResizeOutputFilepaths[j2] + ".\r\n";
                                    }
                                }

                                if (j.NormalizeFile != string.Empty)
                                {
                                    try
                                    {
                                        if (File.Exists(j.NormalizeFile))
                                        {
                                            File.Delete(j.NormalizeFile);
                                        }
                                    }
                                    catch
                                    {
                                        errstr += TextHelper.Localize("Couldn't delete temporary file: ") + " " + j.NormalizeFile+ ".\r\n";
                                    }
                                }

                                if (j.JoinFileWithNoFilter != string.Empty)
                                {
                                    try
                                    {
                                        if (File.Exists(j.JoinFileWithNoFilter))
                                        {
                                            File.Delete(j.JoinFileWithNoFilter);
                                        }
                                    }
                                    catch
                                    {
                                        errstr += TextHelper.Localize("Couldn't delete temporary file: ") + " " + j.JoinFileWithNoFilter + ".\r\n";
                                    }
                                }
                            }

                            BatchResult br = new BatchResult();
                            // A job counts as failed when any message was added to errstr,
                            // including a failed temp-file delete.
                            br.HasError = (errstr != String.Empty);
                            br.Msg = errstr;
                            br.Outfilepath = j.JoinFile;
                            lstBatchResult.Add(br);
                        }
                    }

                    // After the loop, whether it finished or was stopped, the timer and counters
                    // are reset and the progress window closed before the owner window is enabled
                    // again.
                    conversionTimer.Enabled = false;
                    ConversionProgressTime = 0;
                    ConversionStarted = false;

                    //close progress window
                    if (frmProgress.Instance != null && frmProgress.Instance.Visible)
                    {
                        frmProgress.Instance.Close();
                    }

                    if (frmBatchRotate.Instance != null && frmBatchRotate.Instance.Visible)
                    {
                        frmBatchRotate.Instance.Enabled = true;
                    }
                    else
                    {
                        SetControlsEnabled(true);
                    }                    
                    
                    // A stopped batch returns without showing results.
                    if (ConversionStopped)
                        return;
                    
                    //report progresss to user
                    frmBatchResult fbr = new frmBatchResult();
                    for (int b = 0; b < lstBatchResult.Count; b++)
                    {
                        // Success also needs the output file on disk, so a job without messages
                        // but without output is listed under failures.
                        if (!lstBatchResult[b].HasError && System.IO.File.Exists(lstBatchResult[b].Outfilepath))
                        {
                            TreeNode t = fbr.tvSuccess.Nodes.Add(lstBatchResult[b].Outfilepath);
                        }
                        else
                        {
                            TreeNode t = new TreeNode(lstBatchResult[b].Outfilepath);
                            // Each CRLF-separated message becomes a child node under the failed
                            // output path.
                            string[] msgs = lstBatchResult[b].Msg.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                            for (int m = 0; m < msgs.Length; m++)
                            {
                                t.Nodes.Add(msgs[m]);
                            }
                            fbr.tvFailed.Nodes.Add(t);
                        }
                    }

                    // The result form is filled in every case but shown only when the
                    // ShowBatchResultWindow setting is on.
                    if (Properties.Settings.Default.ShowBatchResultWindow)
                    {
                        if (frmBatchRotate.Instance != null && frmBatchRotate.Instance.Visible)
                            fbr.ShowDialog(frmBatchRotate.Instance);
                        else fbr.ShowDialog(this);
                    }
                }                
            }
            finally
            {
                // This runs on every exit, including the pause and resume branches, which leave
                // the controls as they are while the batch still runs or is paused.
                if (!IsConverting)
                {
                    if (frmBatchRotate.Instance != null && frmBatchRotate.Instance.Visible)
                    {
                        frmBatchRotate.Instance.Enabled = true;
                    }
                    else
                    {
                        SetControlsEnabled(true);
                    }
                }
            }
        }
        
        /// <summary>
        /// Only the form's direct child controls are set. Nested controls follow their parent's
        /// Enabled state.
        /// </summary>
        void SetControlsEnabled(bool enable)
        {
            foreach (Control c in Controls) c.Enabled = enable;
        }

        /// <summary>
        /// Runs the action picked in the When Finished menu. The index of the checked item selects
        /// the action, and i stays -1 when nothing is checked, so nothing runs.
        /// </summary>
        void ExecuteShutdownAction()
        {
            int i = -1;

            // The scan stops at the first checked item and does not examine the menu's last entry.
            for (int j = 0; j < menuWhenFinished.DropDownItems.Count - 1; j++)
            {
                ToolStripMenuItem t = (ToolStripMenuItem)menuWhenFinished.DropDownItems[j];
                if (t.Checked)
                {
                    i = j;
                    break;
                }
            }

            if (i == 0)
            {
                ShutdownHelper.Shutdown();
            }
            else if (i == 1)
            {
                ShutdownHelper.Sleep();
            }
            else if (i == 2)
            {
                ShutdownHelper.Hibernate();
            }
            else if (i == 3)
            {
                ShutdownHelper.Logoff();
            }
            else if (i == 4)
            {
                ShutdownHelper.Lock();
            }
            else if (i == 5)
            {
                ShutdownHelper.Restart();
            }
            else if (i == 6)
            {
                System.Windows.Forms.Application.Exit();
            }
            else if (i == 7)
            {
                // Index 7 opens Explorer with the last job's output file selected.
                string argsx = string.Format("/e, /select, \"{0}\"", FirstOutputFile);
                System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
                info.FileName = "explorer";
                info.UseShellExecute = true;
                info.Arguments = argsx;
                System.Diagnostics.Process.Start(info);
            }
        }

        /// <summary>
        /// Counts conversionTimer ticks while a batch runs. The batch code sets this counter back
        /// to 0 when the loop ends.
        /// </summary>
        void OnConversionTick(object sender, EventArgs e)
        {
            ConversionProgressTime++;
        }

        /// <summary>
        /// Builds a new ffmpeg Process without starting it. Callers set Arguments and then run
        /// conversionWorker.
        /// </summary>
        public void CreateFFMpegProcess()
        {
            // The pauses before and after killing a still-running earlier process give it time to
            // exit and release files before a new run touches them. Kill errors, such as a process
            // that has already exited, are ignored.
            System.Threading.Thread.Sleep(300);
            try
            {
                if (psFFMpeg != null && !psFFMpeg.HasExited)
                {
                    psFFMpeg.Kill();
                }
            }
            catch
            {
            }
            System.Threading.Thread.Sleep(300);
            psFFMpeg = new Process();
            // The 64-bit executable is used only when the setting equals 1. Both are looked up in
            // the application folder.
            if (Properties.Settings.Default.FFMPEG64Bit == 1)
                psFFMpeg.StartInfo.FileName = Path.Combine(Application.StartupPath, "ffmpeg64.exe");
            else psFFMpeg.StartInfo.FileName = Path.Combine(Application.StartupPath, "ffmpeg.exe");
            psFFMpeg.StartInfo.CreateNoWindow = true;
            // UseShellExecute must be false for stdout and stderr redirection. Both streams are
            // routed to the handlers below.
            psFFMpeg.StartInfo.UseShellExecute = false;
            psFFMpeg.StartInfo.RedirectStandardError = true;
            psFFMpeg.StartInfo.RedirectStandardOutput = true;
            psFFMpeg.OutputDataReceived += new DataReceivedEventHandler(OnFFMpegOutputDataReceived);
            psFFMpeg.ErrorDataReceived += new DataReceivedEventHandler(OnFFMpegErrorDataReceived);
            psFFMpeg.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
        }

        /// <summary>
        /// Handles each stderr line from ffmpeg, which writes its progress there.
        /// </summary>
        void OnFFMpegErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            // e.Data is null when the stream ends. lastOutputLine keeps only real lines, while
            // LastFFMpegOutput adds an empty line for null.
            string ss = e.Data;

            Console.WriteLine(ss);

            if (ss != null)
                lastOutputLine = ss;

            LastFFMpegOutput += ss + "\r\n";
            // DoEvents here lets the UI process pending messages as each line arrives.
            System.Windows.Forms.Application.DoEvents();

            if (ss != null && ss.Contains("time="))
            {
                hasProgressLine = true;
                try
                {
                    // extract time up to and including the '.' and the tenths digit after it
                    int a = ss.LastIndexOf("time=") + "time=".Length;
                    int b = ss.IndexOf(".", a);
                    // For "time=00:01:23.45", s becomes "00:01:23.4", giving 0 hours, 1 minute and
                    // 23 seconds, which is 83 seconds, plus tenths digit 4.
                    string s = ss.Substring(a, b - a + 2);

                    TimeSpan tsSecs = new TimeSpan(Int32.Parse(s.Substring(0, 2)), Int32.Parse(s.Substring(3, 2)), Int32.Parse(s.Substring(6, 2)));
                    int sec = (int)tsSecs.TotalSeconds;
                    int dec = Int32.Parse(s.Substring(9, 1));
                    // Progress is counted in tenths of a second: the example gives 83 * 10 + 4 =
                    // 834 on top of completedSecsBase. Lines that do not fit this layout throw
                    // inside the try, and no progress is reported for them.
                    CompletedSecs = completedSecsBase + (sec * 10 + dec);

                    // The value goes through conversionWorker.ReportProgress, which passes the
                    // number to its progress handler.
                    conversionWorker.ReportProgress(0, CompletedSecs);
                }
                catch { }
            }
            else if (ss != null && ss.ToLower().StartsWith("error"))
            {
                // Lines starting with "error" in any letter case are added to the job's errstr, so
                // the job is reported as failed.
                errstr += ss;
            }
        }

        /// <summary>
        /// stdout lines are received but discarded. All parsing uses stderr.
        /// </summary>
        void OnFFMpegOutputDataReceived(object sender, DataReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Keeps exactly one When Finished item checked and saves its index to settings. The cast
        /// in the loop expects every drop-down entry to be a ToolStripMenuItem.
        /// </summary>
        void OnShutdownMenuItemClick(object sender, EventArgs e)
        {            
            foreach (ToolStripMenuItem t in menuWhenFinished.DropDownItems)
            {
                t.Checked = false;
            }
            ToolStripMenuItem z = (ToolStripMenuItem)sender;
            z.Checked = true;
            // The stored index is the same position ExecuteShutdownAction later maps to an action.
            Properties.Settings.Default.WhenFinishedIndex = menuWhenFinished.DropDownItems.IndexOf(z);
        }

        /// <summary>
        /// Shows the options dialog modally. The result is not used.
        /// </summary>
        void OnOptionsClick(object sender, EventArgs e)
        {
            frmOptions fo = new frmOptions();
            DialogResult dro = fo.ShowDialog();
        }

        /// <summary>
        /// Saves two menu items' check states into settings before opening the batch dialog.
        /// ExecuteBatchJoins reads ShowBatchResultWindow to decide whether to show the result tree.
        /// </summary>
        void OnBatchRotateClick(object sender, EventArgs e)
        {
            Properties.Settings.Default.ShowMessageOnSucess = donateHelpMenuItem.Checked;
            Properties.Settings.Default.ShowBatchResultWindow = helpAboutMenuItem.Checked;            

            frmBatchRotate fbr = new frmBatchRotate();
            DialogResult drb = fbr.ShowDialog();
        }
        
        void OnOutputFilepathClick(object sender, EventArgs e)
        {
            frmOutputFilepath fof = new frmOutputFilepath();
            DialogResult dro = fof.ShowDialog();
        }

        /// <summary>
        /// Disables timer1 and timer2 only. conversionTimer and timer3 keep their state.
        /// </summary>
        void OnStopTimersClick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            timer1.Enabled = false;
        }

        /// <summary>
        /// Environment.Exit ends the process at once, without the usual form closing sequence.
        /// </summary>
        void OnExitClick(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }

        /// <summary>
        /// Acts as a one-shot timer: it runs the ffmpeg version update once, then turns itself off.
        /// </summary>
        void OnUpdateCheckTick(object sender, EventArgs e)
        {
            UpdateService.updateFFMpegVersionInformation();
            timer3.Enabled = false;
        }

        /// <summary>
        /// Opens the stored update link through the shell's default handler.
        /// </summary>
        void OnWebsiteClick(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(LinkResources.UpdateLink);
        }

        /// <summary>
        /// Shows frmAdeia modally. The result is not used.
        /// </summary>
        void OnAboutClick(object sender, EventArgs e)
        {
            frmAdeia fa = new frmAdeia();
            DialogResult dra = fa.ShowDialog();
        }
    }
}
