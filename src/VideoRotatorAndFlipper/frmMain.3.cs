/*
 * Handles the Convert toolbar button, which either hands a batch of jobs to ExecuteBatchJoins or
 * drives one conversion through a chain of external ffmpeg runs. With more than one row in
 * batchTable it asks for an output format once, builds a JoinArgs for each row and passes the list
 * and the summed duration on. Otherwise the same button pauses or resumes a running conversion,
 * or, when idle, validates the selection and runs one or two encoding passes plus optional
 * normalization and unfiltered passes. Each run creates psFFMpeg, sets its arguments and starts
 * conversionWorker, then pumps the message loop until the worker is idle. A finally block resets
 * the shared flags, deletes temporary files and reports whatever was collected in errstr.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Xml.XPath;
using System.Runtime.Remoting;
using MediaSlider;
using VideoRotatorAndFlipper.AppHelpers;

namespace VideoRotatorAndFlipper
{
    public partial class frmMain : CustomForm
    {
        /// <summary>
        /// The ConversionStarted, ConversionPaused and ConversionStopped fields shared with the
        /// rest of the form decide which branch a click takes. Because the waits below keep
        /// processing messages, a second click during a run comes back into this method and reaches
        /// the pause branch.
        /// </summary>
        public void tsbConvert_Click(object sender, EventArgs e)
        {
            // The menu item's checked state is saved into the success-message setting before any
            // branch runs, so the check at the end of a single conversion sees the current choice.
            Properties.Settings.Default.ShowMessageOnSucess = donateHelpMenuItem.Checked;

            // Batch mode needs at least two rows. With exactly one row the single-file path below
            // runs, and it uses the form's Filepath and time fields, not the row's values.
            if (batchTable.Rows.Count > 1)
            {
                // Sum of every job's DurationMsecs. It is passed to ExecuteBatchJoins together
                // with the list.
                int AccumDurationMsecs = 0;
                List<JoinArgs> JoinArgsList = new List<JoinArgs>();                
                OutputFormatResult result = null;
                // Constructed with true here but with no argument in the single-file path.
                // Cancelling returns before any job is built.
                frmOutputFormat outputFormatForm = new frmOutputFormat(true);
                if (outputFormatForm.ShowDialog() == DialogResult.Cancel)
                {                    
                    return;
                }
                // This one format result is applied to every row in the loop below.
                result = outputFormatForm.OutputFormatResult;
                
                for (int j = 0; j < batchTable.Rows.Count; j++)
                {
                    int x = (int)batchTable.Rows[j][(int)DataTableFld.RecNo];
                    int StartTime1 = (int)batchTable.Rows[j][(int)DataTableFld.StartTime];
                    int EndTime1 = (int)batchTable.Rows[j][(int)DataTableFld.EndTime];

                    string StartTimeStr = TimeUpDownControl.MsecsToString(StartTime1);
                    string EndTimeStr = TimeUpDownControl.MsecsToString(EndTime1);

                    FFMPEGInfo ffi = (FFMPEGInfo)batchTable.Rows[j][(int)DataTableFld.FFMPEGInfo];
                    // Each row overwrites the form-wide CurrentRotationMode and CurrentFlipMode,
                    // so after the loop they hold the last row's values.
                    CurrentRotationMode = (RotationMode)batchTable.Rows[j][(int)DataTableFld.RotationMode];
                    CurrentFlipMode = (FlipMode)batchTable.Rows[j][(int)DataTableFld.FlipMode];

                    bool TimeWasSet1 = false;
                    // A time range counts as set unless it spans the whole clip. For a 60000 ms
                    // clip, start 0 and end 60000 gives false, while start 5000 and end 60000
                    // gives true.
                    if (!(StartTime1 == 0 && EndTime1 == ffi.DurationMsecs))
                    {
                        TimeWasSet1 = true;
                    }

                    
                    string filepath = batchTable.Rows[j][(int)DataTableFld.FileName].ToString();

                    JoinArgsHelper h = new JoinArgsHelper();
                    // GetJoinArgs builds this row's command line and output path from the shared
                    // format result, the row's modes and the formatted start and end strings.
                    JoinArgs args1 = h.GetJoinArgs(
                        filepath, result, CurrentRotationMode, CurrentFlipMode, TimeWasSet1, StartTimeStr, EndTimeStr);
                    AccumDurationMsecs +=args1.DurationMsecs;                    
                    JoinArgsList.Add(args1);      
                    
                }
                
                
                // Called through the static Instance, not this, with the list in row order.
                frmMain.Instance.ExecuteBatchJoins(JoinArgsList, AccumDurationMsecs);
                
                
            }            
            else
            {
                string extension = ".avi";
                string FFMpegParameters = " ";
                JoinArgs args = null;
                // A running conversion makes this click a pause. It acts only while ffmpeg is
                // still alive, but returns in either case so no new conversion starts.
                if (ConversionStarted)
                {
                    if (!psFFMpeg.HasExited)
                    {
                        // The process is suspended by id, and both timers are stopped so elapsed
                        // time does not advance while paused. The progress form's button then
                        // offers Resume.
                        ProcessControl.SuspendProcess(psFFMpeg.Id);
                        ConversionPaused = true;
                        ConversionStarted = false;
                        conversionTimer.Enabled = false;
                        if (frmProgress.Instance != null)
                        {
                            frmProgress.Instance.btnPause.Image = Icons.flash1;
                            frmProgress.Instance.btnPause.Text = TextHelper.Translate("RESUME");
                            frmProgress.Instance.timTime.Enabled = false;
                        }
                    }
                    return;
                }
                // Reverses the pause step by step: the flags, the conversion timer, the process
                // and the progress form's button and timer.
                if (ConversionPaused)
                {

                    ConversionStarted = true;
                    ConversionPaused = false;
                    conversionTimer.Enabled = true;
                    ProcessControl.ResumeProcess(psFFMpeg.Id);
                    if (frmProgress.Instance != null)
                    {
                        frmProgress.Instance.btnPause.Image = Icons.media_pause;
                        frmProgress.Instance.btnPause.Text = TextHelper.Translate("PAUSE");
                        frmProgress.Instance.timTime.Enabled = true;
                    }
                    return;
                }
                try
                {

                    // Resets the per-run state. errstr gathers warnings from the runs, and an
                    // empty errstr at the end is treated as success.
                    ConversionStopped = false;
                    ConversionStarted = true;
                    errstr = "";
                    CompletedSecs = 0;
                    // Returning from inside the try still runs the finally. Since args is still
                    // null here, that only resets the controls and timers and shows no messages.
                    if (Instance.Filepath == string.Empty)
                    {
                        LinkResources.ShowMessage(Message.NoFileHasBeenSelected);
                        return;
                    }

                    // The end must be strictly later than the start. For example, start 10000 and
                    // end 10000 is rejected.
                    if (Instance.TimeWasSet)
                    {
                        if (!(Instance.EndTime > Instance.StartTime))
                        {
                            LinkResources.ShowMessage(Message.EndTimeMustBeGreater);
                            return;
                        }
                    }

                    frmOutputFormat outputFormatForm = new frmOutputFormat();
                    if (outputFormatForm.ShowDialog() == DialogResult.Cancel)
                    {                    
                        return;
                    }

                    extension = outputFormatForm.Extension;
                    // The form's ffmpeg parameters and the saved additional parameters are joined
                    // with one space.
                    FFMpegParameters = outputFormatForm.FFMpegParameters + " " + Properties.Settings.Default.OFAdditionalParameters;

                    JoinArgsHelper h = new JoinArgsHelper();

                    // A value of -1 means no time was chosen, which gives an empty string instead
                    // of a formatted time.
                    string StartTimeStr1 = "";
                    if (StartTime != -1)
                    {
                        StartTimeStr1 = TimeUpDownControl.MsecsToString(StartTime);
                    }
                    string EndTimeStr1 = "";
                    if (EndTime != -1)
                    {
                        EndTimeStr1 = TimeUpDownControl.MsecsToString(EndTime);
                    }
                    args = h.GetJoinArgs(
                        Filepath
                        ,
                        extension
                        ,
                        FFMpegParameters,

                        Properties.Settings.Default.OF1stPassParameters,
                        Properties.Settings.Default.OF2ndPassParameters,
                        Properties.Settings.Default.OFVideoBitrate,
                        Properties.Settings.Default.OFFrameRate,
                        Properties.Settings.Default.OFVideoSize,
                        Properties.Settings.Default.OFAspectRatio,
                        Properties.Settings.Default.OFTwoPass,
                        Properties.Settings.Default.OFDeinterlace,
                        Properties.Settings.Default.OFAudioBitrate,
                        Properties.Settings.Default.OFSampleRate,
                        Properties.Settings.Default.OFAudioChannels,
                        Properties.Settings.Default.OFVolume,
                        Properties.Settings.Default.OFAudioNormalize,
                        Properties.Settings.Default.OFMute,
                        Properties.Settings.Default.OFKeepMetadata,
                        Instance.CurrentRotationMode,
                        Instance.CurrentFlipMode,
                        Instance.TimeWasSet,
                        StartTimeStr1,
                        EndTimeStr1);

                    // GetJoinArgs marks a movie without usable streams by putting "NoStreams" in
                    // JoinFile instead of a path.
                    if (args.JoinFile == "NoStreams")
                    {
                        LinkResources.ShowMessage(Message.NoStreamsInMovie);
                        return;
                    }


                    // Creates the output folder if it is missing. Any exception shows a message
                    // and abandons the run.
                    if (Directory.Exists(Path.GetDirectoryName(args.JoinFile)) == false)
                    {

                        try
                        {
                            DirectoryInfo d = Directory.CreateDirectory(Path.GetDirectoryName(args.JoinFile));
                        }
                        catch
                        {
                            LinkResources.ShowMessage(Message.ErrorCreatingFolder);
                            return;
                        }
                    }

                    System.Console.WriteLine("Command Line:");
                    System.Console.WriteLine(args.Args);
                    // The output path is kept in FirstOutputFile, and any old file there is
                    // deleted, so the existence checks after the runs only see a file written by
                    // this run.
                    FirstOutputFile = args.JoinFile;
                    if (File.Exists(FirstOutputFile))
                    {
                        File.Delete(FirstOutputFile);
                    }

                    // Controls are disabled and the progress form is shown before any ffmpeg run.
                    // Its progress bar runs from 0 to the job's DurationMsecs.
                    conversionTimer.Enabled = true;
                    SetControlsEnabled(false);

                    frmProgress frm = new frmProgress();
                    frm.Show(this);

                    frm.timTime.Enabled = true;
                    frm.progressBar1.Maximum = args.DurationMsecs;
                    frm.progressBar1.Value = 0;
                    frm.lblOutputFile.Text = Path.GetFileName(args.JoinFile);

                    // ConversionStopped was cleared at the start of this run, so it is true only
                    // if something set it while messages were being processed. It is checked again
                    // before each later run.
                    if (ConversionStopped)
                    {
                        return;
                    }

                    // Two-pass mode: the first pass adds the first-pass parameters and no output
                    // name, and the second pass adds the second-pass parameters and the quoted
                    // JoinFile.
                    if (Properties.Settings.Default.OFTwoPass)
                    {
                        ///FIRST PASS
                        CreateFFMpegProcess();
                        psFFMpeg.StartInfo.Arguments = args.Args + Properties.Settings.Default.OF1stPassParameters +
                        " -threads auto";
                        conversionWorker.RunWorkerAsync();

                        // This busy wait keeps the interface responsive, so pause, stop and
                        // progress updates are handled while the worker runs ffmpeg.
                        while (conversionWorker.IsBusy)
                        {
                            Application.DoEvents();
                        }

                        if (ConversionStopped)
                        {
                            return;
                        }

                        ///SECOND PASS

                        CreateFFMpegProcess();
                        // Only the second pass writes to JoinFile. The first pass's arguments end
                        // with the first-pass parameters.
                        psFFMpeg.StartInfo.Arguments = args.Args + Properties.Settings.Default.OF2ndPassParameters +
                                " -threads auto" + " \"" + args.JoinFile + "\"";

                        conversionWorker.RunWorkerAsync();

                        while (conversionWorker.IsBusy)
                        {
                            Application.DoEvents();
                        }
                    }
                    else
                    {
                        if (ConversionStopped)
                        {
                            return;
                        }
                        CreateFFMpegProcess();
                        // Single pass: the common arguments followed by the quoted output path.
                        psFFMpeg.StartInfo.Arguments = args.Args + " -threads auto" + " \"" + args.JoinFile + "\"";
                        conversionWorker.RunWorkerAsync();

                        while (conversionWorker.IsBusy)
                        {
                            Application.DoEvents();
                        }
                        
                    }
                    if (ConversionStopped)
                    {
                        return;
                    }
                    // For normalization, the encoded output is renamed to NormalizeFile. The first
                    // run reads that file, and its output is used to build the second run's
                    // arguments, which write JoinFile again. An encode that wrote no output is
                    // left to the failure message.
                    if (args.NormalizeArgs1 != string.Empty && File.Exists(args.JoinFile))
                    {
                        File.Move(args.JoinFile, args.NormalizeFile);
                        CreateFFMpegProcess();
                        psFFMpeg.StartInfo.Arguments = args.NormalizeArgs1;
                        conversionWorker.RunWorkerAsync();

                        while (conversionWorker.IsBusy)
                        {
                            Application.DoEvents();
                        }

                        // The second normalization run's arguments come from the template and
                        // LastFFMpegOutput, the output captured from the run just finished. An
                        // empty result means no second run is done.
                        args.NormalizeArgs2 = JoinArgsHelper.GetNormalizeArgs(args.NormalizeArgs2, LastFFMpegOutput);

                        if (args.NormalizeArgs2 != string.Empty)
                        {
                            if (ConversionStopped)
                            {
                                return;
                            }
                            CreateFFMpegProcess();
                            psFFMpeg.StartInfo.Arguments = args.NormalizeArgs2 + " \"" + args.JoinFile + "\"";
                            conversionWorker.RunWorkerAsync();

                            while (conversionWorker.IsBusy)
                            {
                                Application.DoEvents();
                            }
                        }
                        else
                        {
                            if (ConversionStopped)
                            {
                                return;
                            }
                            // Without a second run, the encoded file is moved back to JoinFile and
                            // NormalizeFile is cleared, so the cleanup in finally skips it.
                            File.Move(args.NormalizeFile, args.JoinFile);
                            args.NormalizeFile = "";
                        }
                    }

                    // When an unfiltered path is given, the encoded output is renamed to it and
                    // one more ffmpeg run writes JoinFile again from JoinArgsWithNoFilter. The
                    // renamed file is deleted in finally.
                    if (args.JoinFileWithNoFilter != string.Empty)
                    {
                        if (ConversionStopped)
                        {
                            return;
                        }

                        File.Move(args.JoinFile, args.JoinFileWithNoFilter);

                        CreateFFMpegProcess();
                        psFFMpeg.StartInfo.Arguments = args.JoinArgsWithNoFilter + " \"" + args.JoinFile + "\"";
                        conversionWorker.RunWorkerAsync();

                        while (conversionWorker.IsBusy)
                        {
                            Application.DoEvents();
                        }

                    }

                    ///BEGIN PERFORM POST-FUNCTIONS
                    if (File.Exists(FirstOutputFile))
                    {
                        if (global::VideoRotatorAndFlipper.Properties.Settings.Default.CopyEXIF)
                        {
                            Process psRunningFile = new Process();
                            psRunningFile.StartInfo.FileName = Path.Combine(Application.StartupPath, @"tools\exiftool.exe"); //exe file of the process   
                            // exiftool copies the tags from the first input file into the output.
                            // Its arguments quote both paths so spaces are kept.
                            psRunningFile.StartInfo.Arguments = "-tagsFromFile \"" + args.InputVideoFiles[0] + "\" \"" + FirstOutputFile + "\"";
                            psRunningFile.StartInfo.WindowStyle = ProcessWindowStyle.Hidden; //hide the console.   
                            psRunningFile.StartInfo.UseShellExecute = true;

                            bool started1 = psRunningFile.Start();
                            // Waits for exiftool to exit while still processing messages.
                            while (!psRunningFile.HasExited)
                            {
                                Application.DoEvents();
                            }
                            // exiftool keeps the unmodified file with an "_original" suffix. It is
                            // deleted here, and a failed delete is ignored.
                            if (File.Exists(FirstOutputFile + "_original"))
                            {
                                try
                                {
                                    File.Delete(FirstOutputFile + "_original");
                                }
                                catch
                                {
                                }

                            }
                            psRunningFile.Dispose();
                            psRunningFile = null;

                        }

                        FileInfo srcFileInfo = null;
                        FileInfo destFileInfo = null;

                        if (global::VideoRotatorAndFlipper.Properties.Settings.Default.KeepCreationDate)
                        {

                            srcFileInfo = new FileInfo(args.InputVideoFiles[0]);
                            destFileInfo = new FileInfo(FirstOutputFile);

                            // Both the local and the UTC creation times are copied from the first
                            // input file to the output.
                            destFileInfo.CreationTime = srcFileInfo.CreationTime;
                            destFileInfo.CreationTimeUtc = srcFileInfo.CreationTimeUtc;

                        }

                        if (global::VideoRotatorAndFlipper.Properties.Settings.Default.KeepLastModDate)
                        {

                            srcFileInfo = new FileInfo(args.InputVideoFiles[0]);
                            destFileInfo = new FileInfo(FirstOutputFile);

                            // The last-write times are copied the same way. This runs after the
                            // creation-date step, and either step can be used alone.
                            destFileInfo.LastWriteTime = srcFileInfo.LastWriteTime;
                            destFileInfo.LastWriteTimeUtc = srcFileInfo.LastWriteTimeUtc;

                        }
                    }


                }
                finally
                {
                    // Runs after every return in the try, whether the run finished, failed
                    // validation or was stopped, so the timers, the flags, the progress form and
                    // the controls are always restored.
                    conversionTimer.Enabled = false;
                    ConversionProgressTime = 0;
                    ConversionStarted = false;
                    if (frmProgress.Instance != null)
                    {
                        if (frmProgress.Instance.Visible)
                        {
                            frmProgress.Instance.Close();
                        }
                    }
                    SetControlsEnabled(true);

                    // args is null only when the method returned before GetJoinArgs. In that case
                    // no cleanup or result message is needed.
                    if (args != null)
                    {
                        // Temporary files are deleted if they still exist. A failed delete adds a
                        // translated line to errstr instead of throwing.
                        if (args.NormalizeFile != string.Empty)
                        {
                            try
                            {
                                if (File.Exists(args.NormalizeFile))
                                {
                                    File.Delete(args.NormalizeFile);
                                }
                            }
                            catch
                            {
                                errstr += TextHelper.Translate("Unable to delete") + " " + args.NormalizeFile + Environment.NewLine;
                            }

                        }

                        if (args.JoinFileWithNoFilter != string.Empty)
                        {
                            try
                            {
                                if (File.Exists(args.JoinFileWithNoFilter))
                                {
                                    File.Delete(args.JoinFileWithNoFilter);
                                }
                            }
                            catch
                            {
                                errstr += TextHelper.Translate("Unable to delete") + " " + args.JoinFileWithNoFilter + Environment.NewLine;
                            }
                        }

                        // A stopped conversion ends without any message and without the shutdown
                        // action.
                        if (!ConversionStopped)
                        {

                            // The shutdown action runs only when the run produced no messages at
                            // all.
                            if (errstr == string.Empty)
                            {
                                this.ExecuteShutdownAction();
                            }

                            if (errstr != string.Empty)
                            {
                                // When messages were collected, an existing output file means the
                                // run finished with warnings. A missing output file means the
                                // action failed.
                                if (File.Exists(FirstOutputFile))
                                {
                                    frmError ferr = new frmError(TextHelper.Translate("ERROR_COMPLETEDWITHWARNINGS"), errstr);
                                    DialogResult res = ferr.ShowDialog(this);
                                }
                                else
                                {
                                    frmError ferr = new frmError(TextHelper.Translate("ActionFailed"), errstr);
                                    DialogResult res = ferr.ShowDialog(this);
                                }
                            }
                            else
                            {
                                // This setting was taken from the menu item at the start of this
                                // method.
                                if (global::VideoRotatorAndFlipper.Properties.Settings.Default.ShowMessageOnSucess)
                                {
                                    LinkResources.ShowMessage(Message.ActionCompleted);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
