/*
 * Dialog that lets the user pick a start and end time, in milliseconds, within a video of known
 * length, and shows a thumbnail of the current position. Two track bars hold the committed range,
 * while three time controls (start, end, length) accept typed or spun values. Each edit path
 * checks the value against DurationMsecs and the other bound, then writes the bar and calls
 * updateTotalLen. updateTotalLen recomputes the length field and redraws the thumbnail from
 * filepath. The constructor must set the bars' Maximum before their Value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Localization;

namespace VideoRotatorAndFlipper
{
    public class frmVideoTime : CustomForm
    {
        /// <summary>
        /// Video file that the preview thumbnails are built from.
        /// </summary>
        private string filepath;

        private int starttime;
        private int endtime;

        private System.Windows.Forms.Label lblTotalDuration;
        private System.Windows.Forms.Label lblLengthStart;
        private System.Windows.Forms.Label lblLengthEnd;
        public System.Windows.Forms.TrackBar tbEndTime;
        public System.Windows.Forms.TrackBar tbStartTime;
        private System.Windows.Forms.Label lblTotalDurationText;
        private System.Windows.Forms.Label lblStart;
        private TimeUpDownControl tudcStart;
        private TimeUpDownControl tudcEnd;
        private TimeUpDownControl tudcTotal;
        /// <summary>
        /// Upper bound in milliseconds for every typed or computed time; values above it are
        /// rejected or clamped.
        /// </summary>
        public int DurationMsecs = 0;
        private System.Windows.Forms.PictureBox pbWaveform;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.Label lblLengthText;
        private NiceLine stlLine1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnStartMingus;
        private System.Windows.Forms.Button btnEndMingus;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The first thumbnail is taken at starttime. The inner spinner and text box of each time
        /// control get their own handlers here, in addition to those the designer attaches to the
        /// controls themselves.
        /// </summary>
        public frmVideoTime(string filepath, int starttime, int endtime, int durationmsecs)
        {
            InitializeComponent();
            this.filepath = filepath;
            this.starttime = starttime;
            this.endtime = endtime;
            this.DurationMsecs = durationmsecs;
            // Maximum must be set before Value, because a TrackBar throws when Value exceeds
            // Maximum. With durationmsecs 90000 and endtime 90000, the reverse order would fail.
            tbStartTime.Maximum = DurationMsecs;
            tbEndTime.Maximum = DurationMsecs;
            tbStartTime.Value = starttime;
            tbEndTime.Value = endtime;
            tudcStart.Text = TimeUpDownControl.MsecsToString(starttime);
            tudcEnd.Text = TimeUpDownControl.MsecsToString(endtime);
            tudcTotal.Text = TimeUpDownControl.MsecsToString(endtime - starttime);
            lblLengthStart.Text = TimeUpDownControl.MsecsToString(durationmsecs);
            lblLengthEnd.Text = TimeUpDownControl.MsecsToString(durationmsecs);
            ThumbnailBuilder form = new ThumbnailBuilder(starttime, filepath, pbWaveform.Width, pbWaveform.Height);
            pbWaveform.Image = form.Bitmap;
            // A spinner change is treated as pressing Enter in that field, so it goes through the
            // same checks as typed text.
            tudcStart.nUpDown.ValueChanged += new EventHandler(tudcStart_nUpDown_ValueChanged);
            tudcEnd.nUpDown.ValueChanged += new EventHandler(tudcEnd_nUpDown_ValueChanged);
            tudcTotal.nUpDown.ValueChanged += new EventHandler(tudcTotal_nUpDown_ValueChanged);
            tudcStart.txtBox.KeyPress += new KeyPressEventHandler(tudcStart_KeyPress);
            tudcStart.txtBox.Validating += new CancelEventHandler(tudcStart_Validating);

            tudcEnd.txtBox.KeyPress += new KeyPressEventHandler(tudcEnd_KeyPress);
            tudcEnd.txtBox.Validating += new CancelEventHandler(tudcEnd_Validating);

            tudcTotal.txtBox.KeyPress += new KeyPressEventHandler(tudcTotal_KeyPress);
            tudcTotal.txtBox.Validating += new CancelEventHandler(tudcTotal_Validating);
        }

        void tudcStart_nUpDown_ValueChanged(object sender, EventArgs e)
        {
            tudcStart_KeyPress(null, new KeyPressEventArgs((char)13));
        }

        void tudcEnd_nUpDown_ValueChanged(object sender, EventArgs e)
        {
            tudcEnd_KeyPress(null, new KeyPressEventArgs((char)13));
        }

        void tudcTotal_nUpDown_ValueChanged(object sender, EventArgs e)
        {
            tudcTotal_KeyPress(null, new KeyPressEventArgs((char)13));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Accepts only a non-empty range, judged by the bars' values. With start 5000 and end 5000
        /// the message is shown and the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (tbEndTime.Value <= tbStartTime.Value)
            {
                AppInfo.ShowMessage(SR.Message3);
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Keeps start strictly below end by pushing it to one millisecond before end. The catch
        /// swallows an out-of-range assignment, for example when end is 0, and leaves the bar where
        /// it is. The start field and the length then follow the bar.
        /// </summary>
        private void tbStartTime_Scroll(object sender, EventArgs e)
        {
            try
            {
                if (!(tbStartTime.Value < tbEndTime.Value))
                {
                    tbStartTime.Value = tbEndTime.Value - 1;
                }
            } catch
            { }
            tudcStart.Text = TimeUpDownControl.MsecsToString(tbStartTime.Value);
            updateTotalLen(tbStartTime.Value);
        }

        /// <summary>
        /// Mirror of the start handler: end is pushed to start + 1 if it is not past start. An
        /// assignment above Maximum is swallowed by the catch.
        /// </summary>
        private void tbEndTime_Scroll(object sender, EventArgs e)
        {
            try
            {
                if (!(tbEndTime.Value > tbStartTime.Value))
                {
                    tbEndTime.Value = tbStartTime.Value + 1;
                }
            } catch
            { }
            tudcEnd.Text = TimeUpDownControl.MsecsToString(tbEndTime.Value);
            updateTotalLen(tbEndTime.Value);
        }

        /// <summary>
        /// Commits the start field on Enter only. e.Handled is set when the text fails to parse,
        /// exceeds DurationMsecs, or is not below the end bar. Otherwise the bar moves and the
        /// length and preview refresh.
        /// </summary>
        private void tudcStart_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (!tudc_passes_countercheck(tudcStart.Text))
                {
                    e.Handled = true;
                }
                else
                {
                    int starttime = TimeUpDownControl.StringToMsecs(tudcStart.Text);
                    if (!(starttime < tbEndTime.Value))
                    {
                        AppInfo.ShowMessage(SR.Message3);
                        e.Handled = true;
                    }
                    else
                    {
                        tbStartTime.Value = TimeUpDownControl.StringToMsecs(tudcStart.Text);
                        updateTotalLen(tbStartTime.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Runs when focus leaves the start field. e.Cancel keeps focus there until the value
        /// parses, is at most DurationMsecs and is below the end bar. Parse failures land in the
        /// catch and show SR.Message17.
        /// </summary>
        private void tudcStart_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int starttime = TimeUpDownControl.StringToMsecs(tudcStart.Text);
                if (starttime > DurationMsecs)
                {
                    AppInfo.ShowMessage(SR.Message1);
                    e.Cancel = true;
                    return;
                }
                else
                {
                    starttime = TimeUpDownControl.StringToMsecs(tudcStart.Text);
                    if (!(starttime < tbEndTime.Value))
                    {
                        AppInfo.ShowMessage(SR.Message3);
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        tbStartTime.Value = TimeUpDownControl.StringToMsecs(tudcStart.Text);
                        updateTotalLen(tbStartTime.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                AppInfo.ShowError(SR.Message17, ex);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shared by the start and end Enter paths. Returns false when the text cannot be parsed or
        /// exceeds DurationMsecs, after its message has already been shown. It does not compare
        /// start with end; the callers do that.
        /// </summary>
        private bool tudc_passes_countercheck(string text)
        {
            try
            {
                int starttime = TimeUpDownControl.StringToMsecs(text);
                if (starttime > DurationMsecs)
                {
                    AppInfo.ShowMessage(SR.Message1);
                    return false;
                }
            }
            catch (Exception ex)
            {
                AppInfo.ShowError(SR.Message17, ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same checks as for the start field, but the end must be strictly after the start bar,
        /// with SR.Message4 shown otherwise.
        /// </summary>
        private void tudcEnd_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int endtime = TimeUpDownControl.StringToMsecs(tudcEnd.Text);
                if (endtime > DurationMsecs)
                {
                    AppInfo.ShowMessage(SR.Message1);
                    e.Cancel = true;
                    return;
                }
                else
                {
                    endtime = TimeUpDownControl.StringToMsecs(tudcEnd.Text);
                    if (!(endtime > tbStartTime.Value))
                    {
                        AppInfo.ShowMessage(SR.Message4);
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        tbEndTime.Value = TimeUpDownControl.StringToMsecs(tudcEnd.Text);
                        updateTotalLen(tbEndTime.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                AppInfo.ShowError(SR.Message17, ex);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Derives the end from start plus length and clamps it to the video length. Example: with
        /// duration 60000, start 50000 and length 20000, the end is 70000, so end becomes 60000 and
        /// the length field is rewritten to 10000. Start is read from its text field, not from its
        /// bar.
        /// </summary>
        private void tudcTotal_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                int total = TimeUpDownControl.StringToMsecs(tudcTotal.Text);
                int start = TimeUpDownControl.StringToMsecs(tudcStart.Text);
                int end = total + start;
                if (end > DurationMsecs)
                {
                    end = DurationMsecs;
                    total = DurationMsecs - start;
                    tudcTotal.Text = TimeUpDownControl.MsecsToString(total);
                }
                tudcEnd.Text = TimeUpDownControl.MsecsToString(end);
                // The bar is set before updateTotalLen, because that method compares the bars to
                // decide whether to redraw the preview.
                tbEndTime.Value = end;
                updateTotalLen(tbEndTime.Value);
            }
            catch (Exception ex)
            {
                AppInfo.ShowError(SR.Message17, ex);
                e.Cancel = true;
            }
        }

        private void tudcEnd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (!tudc_passes_countercheck(tudcEnd.Text))
                {
                    e.Handled = true;
                }
                else
                {
                    int endtime = TimeUpDownControl.StringToMsecs(tudcEnd.Text);
                    if (!(endtime > tbStartTime.Value))
                    {
                        AppInfo.ShowMessage(SR.Message4);
                        e.Handled = true;
                    }
                    else
                    {
                        tbEndTime.Value = TimeUpDownControl.StringToMsecs(tudcEnd.Text);
                        updateTotalLen(tbEndTime.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Enter in the length field runs the validation logic directly and swallows the key only
        /// when that logic cancelled.
        /// </summary>
        private void tudcTotal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                CancelEventArgs validating = new CancelEventArgs();
                tudcTotal_Validating(sender, validating);
                e.Handled = validating.Cancel;
            }
        }

        /// <summary>
        /// Recomputes the length from the start and end text fields and clamps negatives to 0.
        /// Start 10000 and end 25000 give 15000, while start 10000 and end 5000 give 0. msecs is
        /// the position to preview. The label and thumbnail refresh only when the start bar is not
        /// past the end bar.
        /// </summary>
        private void updateTotalLen(int msecs)
        {
            int start = TimeUpDownControl.StringToMsecs(tudcStart.Text);
            int end = TimeUpDownControl.StringToMsecs(tudcEnd.Text);
            int total = end - start;
            if (total < 0)
            {
                total = 0;
            }
            tudcTotal.Text = TimeUpDownControl.MsecsToString(total);
            if (!(tbStartTime.Value > tbEndTime.Value))
            {
                lblEnd.Text = Translator.Translate(SR.LengthTimesMatchingFiles) +
                    ":" + TimeUpDownControl.MsecsToString(msecs);
                ThumbnailBuilder form = new ThumbnailBuilder(msecs, filepath, pbWaveform.Width, pbWaveform.Height);
                // The previous bitmap is disposed only after the new one is assigned, so the
                // picture box never paints a disposed image.
                Image oldImage = pbWaveform.Image;
                pbWaveform.Image = form.Bitmap;
                if (oldImage != null) oldImage.Dispose();
            }
        }

        private void tudcTotal_Click(object sender, EventArgs e)
        {
        }

        private void tudcStart_Click(object sender, EventArgs e)
        {
        }

        private void tudcEnd_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Button click routed through the end field's Enter path, which commits whatever is typed
        /// there.
        /// </summary>
        private void tudcEnd_KeyPress_1(object sender, EventArgs e)
        {
            tudcEnd_KeyPress(null, new KeyPressEventArgs((char)13));
        }

        /// <summary>
        /// Button click routed through the start field's Enter path, with the same checks as
        /// pressing Enter.
        /// </summary>
        private void tudcStart_KeyPress_1(object sender, EventArgs e)
        {
            tudcStart_KeyPress(null, new KeyPressEventArgs((char)13));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        /// <summary>
        /// Sizes, positions and texts come from the form's resources through ApplyResources. The
        /// track bars' Scroll handlers and the time controls' KeyPress and Validating handlers are
        /// attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmVideoTime));
            this.lblLengthStart = new System.Windows.Forms.Label();
            this.lblLengthEnd = new System.Windows.Forms.Label();
            this.lblLengthText = new System.Windows.Forms.Label();
            this.tbEndTime = new System.Windows.Forms.TrackBar();
            this.tbStartTime = new System.Windows.Forms.TrackBar();
            this.lblTotalDurationText = new System.Windows.Forms.Label();
            this.lblTotalDuration = new System.Windows.Forms.Label();
            this.tudcStart = new TimeUpDownControl();
            this.tudcEnd = new TimeUpDownControl();
            this.tudcTotal = new TimeUpDownControl();
            this.pbWaveform = new System.Windows.Forms.PictureBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.lblEnd = new System.Windows.Forms.Label();
            this.stlLine1 = new NiceLine();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnStartMingus = new System.Windows.Forms.Button();
            this.btnEndMingus = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tbEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaveform)).BeginInit();
            // 
            // lblLengthStart
            // 
            resources.ApplyResources(this.lblLengthStart, "lblLengthStart");
            this.lblLengthStart.BackColor = System.Drawing.Color.Transparent;
            this.lblLengthStart.ForeColor = System.Drawing.Color.Black;
            this.lblLengthStart.Name = "lblLengthStart";
            // 
            // lblLengthEnd
            // 
            resources.ApplyResources(this.lblLengthEnd, "lblLengthEnd");
            this.lblLengthEnd.BackColor = System.Drawing.Color.Transparent;
            this.lblLengthEnd.ForeColor = System.Drawing.Color.Black;
            this.lblLengthEnd.Name = "lblLengthEnd";
            // 
            // lblLengthText
            // 
            resources.ApplyResources(this.lblLengthText, "lblLengthText");
            this.lblLengthText.BackColor = System.Drawing.Color.Transparent;
            this.lblLengthText.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblLengthText.Name = "lblLengthText";
            // 
            // tbEndTime
            // 
            resources.ApplyResources(this.tbEndTime, "tbEndTime");
            this.tbEndTime.BackColor = System.Drawing.SystemColors.Control;
            this.tbEndTime.Name = "tbEndTime";
            this.tbEndTime.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbEndTime.Scroll += new System.EventHandler(this.tbEndTime_Scroll);
            // 
            // tbStartTime
            // 
            resources.ApplyResources(this.tbStartTime, "tbStartTime");
            this.tbStartTime.BackColor = System.Drawing.SystemColors.Control;
            this.tbStartTime.Name = "tbStartTime";
            this.tbStartTime.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbStartTime.Scroll += new System.EventHandler(this.tbStartTime_Scroll);
            // 
            // lblTotalDurationText
            // 
            resources.ApplyResources(this.lblTotalDurationText, "lblTotalDurationText");
            this.lblTotalDurationText.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalDurationText.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblTotalDurationText.Name = "lblTotalDurationText";
            // 
            // lblTotalDuration
            // 
            resources.ApplyResources(this.lblTotalDuration, "lblTotalDuration");
            this.lblTotalDuration.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalDuration.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblTotalDuration.Name = "lblTotalDuration";
            // 
            // lblEnd
            // 
            resources.ApplyResources(this.lblEnd, "lblEnd");
            this.lblEnd.BackColor = System.Drawing.Color.Transparent;
            this.lblEnd.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblEnd.Name = "lblEnd";
            // 
            // tudcStart
            // 
            this.tudcStart.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tudcStart, "tudcStart");
            this.tudcStart.Name = "tudcStart";
            this.tudcStart.Time = System.TimeSpan.Parse("00:00:00");
            this.tudcStart.Click += new System.EventHandler(this.tudcStart_Click);
            this.tudcStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tudcStart_KeyPress);
            this.tudcStart.Validating += new System.ComponentModel.CancelEventHandler(this.tudcStart_Validating);
            // 
            // tudcEnd
            // 
            this.tudcEnd.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tudcEnd, "tudcEnd");
            this.tudcEnd.Name = "tudcEnd";
            this.tudcEnd.Time = System.TimeSpan.Parse("00:00:00");
            this.tudcEnd.Click += new System.EventHandler(this.tudcEnd_Click);
            this.tudcEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tudcEnd_KeyPress);
            this.tudcEnd.Validating += new System.ComponentModel.CancelEventHandler(this.tudcEnd_Validating);
            // 
            // tudcTotal
            // 
            this.tudcTotal.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tudcTotal, "tudcTotal");
            this.tudcTotal.Name = "tudcTotal";
            this.tudcTotal.Time = System.TimeSpan.Parse("00:00:00");
            this.tudcTotal.Click += new System.EventHandler(this.tudcTotal_Click);
            this.tudcTotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tudcTotal_KeyPress);
            this.tudcTotal.Validating += new System.ComponentModel.CancelEventHandler(this.tudcTotal_Validating);
            // 
            // pbWaveform
            // 
            resources.ApplyResources(this.pbWaveform, "pbWaveform");
            this.pbWaveform.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.pbWaveform.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbWaveform.Name = "pbWaveform";
            this.pbWaveform.TabStop = false;
            // 
            // lblStart
            // 
            resources.ApplyResources(this.lblStart, "lblStart");
            this.lblStart.BackColor = System.Drawing.Color.Transparent;
            this.lblStart.ForeColor = System.Drawing.Color.Black;
            this.lblStart.Name = "lblStart";
            // 
            // stlLine1
            // 
            resources.ApplyResources(this.stlLine1, "stlLine1");
            this.stlLine1.BackColor = System.Drawing.Color.Transparent;
            this.stlLine1.Name = "stlLine1";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Image = ImageResources.check;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnStartMingus
            // 
            resources.ApplyResources(this.btnStartMingus, "btnStartMingus");
            this.btnStartMingus.Name = "btnStartMingus";
            this.btnStartMingus.UseVisualStyleBackColor = true;
            this.btnStartMingus.Click += new System.EventHandler(this.tudcStart_KeyPress_1);
            // 
            // btnEndMingus
            // 
            resources.ApplyResources(this.btnEndMingus, "btnEndMingus");
            this.btnEndMingus.Name = "btnEndMingus";
            this.btnEndMingus.UseVisualStyleBackColor = true;
            this.btnEndMingus.Click += new System.EventHandler(this.tudcEnd_KeyPress_1);
            // 
            // frmVideoTime
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnEndMingus);
            this.Controls.Add(this.btnStartMingus);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.stlLine1);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.pbWaveform);
            this.Controls.Add(this.tudcTotal);
            this.Controls.Add(this.tudcEnd);
            this.Controls.Add(this.tudcStart);
            this.Controls.Add(this.lblLengthStart);
            this.Controls.Add(this.lblLengthEnd);
            this.Controls.Add(this.lblLengthText);
            this.Controls.Add(this.tbEndTime);
            this.Controls.Add(this.tbStartTime);
            this.Controls.Add(this.lblTotalDurationText);
            this.Controls.Add(this.lblTotalDuration);
            this.Name = "frmVideoTime";
            ((System.ComponentModel.ISupportInitialize)(this.tbEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaveform)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
