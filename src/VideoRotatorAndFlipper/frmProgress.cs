/*
 * Shows the progress of a conversion. The static Instance points to the form while it is open so
 * the main window can reach its public bars and labels, and it is cleared on close only if no
 * newer form has replaced it. A one-second timer counts the elapsed time. The batch constructor
 * shows the job label and the total bar. Pause, Stop and closing by hand are all passed to
 * frmMain.Instance, which does the actual work.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VideoRotatorAndFlipper.AppHelpers;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// The conversion's progress: the output file, the elapsed time, the current job's bar and,
    /// for a batch, the job number and the total bar. Pause and Resume go through the main
    /// window's convert path; Stop ends the encoder.
    /// </summary>
    public class frmProgress : CustomForm
    {
        /// <summary>
        /// Set by each new form, so the most recently built one wins.
        /// </summary>
        public static frmProgress Instance;
        public Button btnPause = new Button();
        public Timer timTime = new Timer();
        public ProgressBar progressBar1 = new ProgressBar();
        public ProgressBar pbarTotal = new ProgressBar();
        public Label lblOutputFile = new Label();
        public Label lblJoinNumber = new Label();
        public int PreviousTotalProgress;

        private Label lblTime = new Label();
        private Button btnStop = new Button();
        private bool isBatch;
        /// <summary>
        /// Counts timer ticks, not wall-clock time, so the count stands still while the timer is
        /// stopped.
        /// </summary>
        private int elapsedSecs;

        public frmProgress()
        {
            Instance = this;
            lblOutputFile.SetBounds(12, 12, 300, 18);
            lblTime.SetBounds(320, 12, 108, 18);
            lblTime.TextAlign = ContentAlignment.TopRight;
            lblTime.Text = "00:00:00";
            progressBar1.SetBounds(12, 36, 416, 20);
            lblJoinNumber.SetBounds(12, 64, 100, 18);
            pbarTotal.SetBounds(12, 84, 416, 20);
            lblJoinNumber.Visible = false;
            pbarTotal.Visible = false;

            btnPause.Text = Translator.GetString("PAUSE");
            btnPause.Image = Icons.media_pause;
            btnPause.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnPause.SetBounds(236, 114, 92, 28);
            btnPause.Click += btnPause_Click;
            btnStop.Text = Translator.GetString("Stop");
            btnStop.Image = Icons.stop;
            btnStop.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnStop.SetBounds(336, 114, 92, 28);
            btnStop.Click += btnStop_Click;

            timTime.Interval = 1000;
            timTime.Tick += timTime_Tick;

            SetupDialog(Translator.GetString("Converting"), 440, 150, lblOutputFile, lblTime, progressBar1, lblJoinNumber, pbarTotal, btnPause, btnStop);
        }

        /// <summary>
        /// The base constructor hides the batch controls; this one shows them again when isBatch is
        /// true.
        /// </summary>
        public frmProgress(bool isBatch) : this()
        {
            this.isBatch = isBatch;
            lblJoinNumber.Visible = isBatch;
            pbarTotal.Visible = isBatch;
        }

        private void timTime_Tick(object sender, EventArgs e)
        {
            elapsedSecs++;
            // For example, 3725 seconds shows as 01:02:05. The "hh" field drops whole days, so
            // 90000 seconds shows as 01:00:00.
            lblTime.Text = TimeSpan.FromSeconds(elapsedSecs).ToString(@"hh\:mm\:ss");
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            // The form keeps no pause state of its own: a batch re-enters ExecuteBatchJoins with
            // no job, and a single video calls the main window's convert handler.
            if (isBatch)
                frmMain.Instance.ExecuteBatchJoins(null, 0);
            else
                frmMain.Instance.tsbConvert_Click(null, null);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            frmMain.Instance.StopConversion();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing the window by hand stops the conversion; the main window closes it itself
            // once the conversion has ended.
            if (e.CloseReason == CloseReason.UserClosing && frmMain.Instance.IsConverting)
            {
                frmMain.Instance.StopConversion();
            }
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The timer is disposed here because it belongs to this form and is never shared.
            timTime.Dispose();
            // The check keeps a closing older form from clearing the reference that a newer one
            // has set.
            if (Instance == this) Instance = null;
            base.OnFormClosed(e);
        }
    }
}
