/*
 * Offers the output formats in a list whose first entry keeps the source format; entry i (i ≥ 1)
 * stands for row i − 1 of SettingsLoader.Profiles. Beside the list are combo boxes and check boxes
 * for the encode options. The parameterless constructor fills the controls from the OF* settings,
 * and the other fills them from a given result; both go through ShowResult. OutputFormatResult
 * reads the controls each time it is read. OK copies the result into Extension, FFMpegParameters
 * and the OF* settings.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VideoRotatorAndFlipper.Properties;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// Asks for the output format: "keep same format as source" first, then the formats of the
    /// profiles file, and the output options. The single-video convert reads the options from
    /// the settings this dialog keeps; the batch paths read OutputFormatResult.
    /// </summary>
    public class frmOutputFormat : CustomForm
    {
        /// <summary>
        /// Filled only by OK, from the chosen profile.
        /// </summary>
        public string Extension = "";
        public string FFMpegParameters = "";

        private ListBox lstFormats = new ListBox();
        private ComboBox cmbVideoBitrate = new ComboBox(), cmbFrameRate = new ComboBox(), cmbVideoSize = new ComboBox(),
            cmbAspectRatio = new ComboBox(), cmbAudioBitrate = new ComboBox(), cmbSampleRate = new ComboBox(),
            cmbAudioChannels = new ComboBox(), cmbVolume = new ComboBox();
        private CheckBox chkTwoPass = new CheckBox(), chkDeinterlace = new CheckBox(), chkNormalize = new CheckBox(),
            chkMute = new CheckBox(), chkKeepMetadata = new CheckBox();
        private TextBox txtAdditional = new TextBox();
        private Button btnOK = new Button(), btnCancel = new Button();
        /// <summary>
        /// The next free layout row in the right column. AddOption and AddCheck share it, and each
        /// row is 27 px tall.
        /// </summary>
        private int row;

        public frmOutputFormat()
        {
            InitializeComponent();
            // The saved settings are turned into a result, so both constructors use the same
            // ShowResult path.
            OutputFormatResult saved = new OutputFormatResult();
            saved.Name = Settings.Default.OFFormatName;
            saved.AdditionalParameters = Settings.Default.OFAdditionalParameters;
            saved.VideoBitrate = Settings.Default.OFVideoBitrate;
            saved.FrameRate = Settings.Default.OFFrameRate;
            saved.VideoSize = Settings.Default.OFVideoSize;
            saved.AspectRatio = Settings.Default.OFAspectRatio;
            saved.TwoPass = Settings.Default.OFTwoPass;
            saved.Deinterlace = Settings.Default.OFDeinterlace;
            saved.AudioBitrate = Settings.Default.OFAudioBitrate;
            saved.SampleRate = Settings.Default.OFSampleRate;
            saved.AudioChannels = Settings.Default.OFAudioChannels;
            saved.Volume = Settings.Default.OFVolume;
            saved.AudioNormalize = Settings.Default.OFAudioNormalize;
            saved.Mute = Settings.Default.OFMute;
            saved.KeepMetadata = Settings.Default.OFKeepMetadata;
            ShowResult(saved);
        }

        public frmOutputFormat(bool forBatch) : this()
        {
        }

        public frmOutputFormat(OutputFormatResult initial)
        {
            InitializeComponent();
            // A null result shows the defaults of a new OutputFormatResult.
            ShowResult(initial ?? new OutputFormatResult());
        }

        /// <summary>
        /// The chosen format and options.
        /// </summary>
        public OutputFormatResult OutputFormatResult
        {
            get
            {
                OutputFormatResult r = new OutputFormatResult();
                // There is always a selection here, because ShowResult never sets an index below 0
                // and the list always has the keep-source entry.
                r.Name = lstFormats.SelectedItem.ToString();
                DataTable profiles = SettingsLoader.Profiles;
                // Index 0 (keep source) takes no profile, so Extension and FFMpegParameters are
                // not set. Index 3 reads profile row 2. This works only while the list stays in
                // the same order as Profiles.Rows.
                if (lstFormats.SelectedIndex > 0)
                {
                    DataRow profile = profiles.Rows[lstFormats.SelectedIndex - 1];
                    r.Extension = profile["Extension"].ToString();
                    r.FFMpegParameters = profile["Parameters"].ToString();
                }
                r.AdditionalParameters = txtAdditional.Text.Trim();
                // The two-pass parameters have no control in this dialog; they come straight from
                // the settings.
                r.FirstPassParameters = Settings.Default.OF1stPassParameters;
                r.SecondPassParameters = Settings.Default.OF2ndPassParameters;
                r.VideoBitrate = cmbVideoBitrate.Text.Trim();
                r.FrameRate = cmbFrameRate.Text.Trim();
                r.VideoSize = cmbVideoSize.Text.Trim();
                r.AspectRatio = cmbAspectRatio.Text.Trim();
                r.TwoPass = chkTwoPass.Checked;
                r.Deinterlace = chkDeinterlace.Checked;
                r.AudioBitrate = cmbAudioBitrate.Text.Trim();
                r.SampleRate = cmbSampleRate.Text.Trim();
                r.AudioChannels = cmbAudioChannels.Text.Trim();
                r.Volume = cmbVolume.Text.Trim();
                r.AudioNormalize = chkNormalize.Checked;
                r.Mute = chkMute.Checked;
                r.KeepMetadata = chkKeepMetadata.Checked;
                return r;
            }
        }

        private void ShowResult(OutputFormatResult r)
        {
            // FindStringExact returns -1 when the saved name is no longer in the list, for example
            // after a profile was removed. The list then falls back to keep source.
            int index = lstFormats.FindStringExact(r.Name);
            lstFormats.SelectedIndex = index < 0 ? 0 : index;
            txtAdditional.Text = r.AdditionalParameters;
            cmbVideoBitrate.Text = r.VideoBitrate;
            cmbFrameRate.Text = r.FrameRate;
            cmbVideoSize.Text = r.VideoSize;
            cmbAspectRatio.Text = r.AspectRatio;
            chkTwoPass.Checked = r.TwoPass;
            chkDeinterlace.Checked = r.Deinterlace;
            cmbAudioBitrate.Text = r.AudioBitrate;
            cmbSampleRate.Text = r.SampleRate;
            cmbAudioChannels.Text = r.AudioChannels;
            cmbVolume.Text = r.Volume;
            chkNormalize.Checked = r.AudioNormalize;
            chkMute.Checked = r.Mute;
            chkKeepMetadata.Checked = r.KeepMetadata;
        }

        /// <summary>
        /// The result is read once, and then every field of it is copied into the settings.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            OutputFormatResult r = OutputFormatResult;
            Extension = r.Extension;
            FFMpegParameters = r.FFMpegParameters;
            Settings.Default.OFFormatName = r.Name;
            Settings.Default.OFAdditionalParameters = r.AdditionalParameters;
            Settings.Default.OFVideoBitrate = r.VideoBitrate;
            Settings.Default.OFFrameRate = r.FrameRate;
            Settings.Default.OFVideoSize = r.VideoSize;
            Settings.Default.OFAspectRatio = r.AspectRatio;
            Settings.Default.OFTwoPass = r.TwoPass;
            Settings.Default.OFDeinterlace = r.Deinterlace;
            Settings.Default.OFAudioBitrate = r.AudioBitrate;
            Settings.Default.OFSampleRate = r.SampleRate;
            Settings.Default.OFAudioChannels = r.AudioChannels;
            Settings.Default.OFVolume = r.Volume;
            Settings.Default.OFAudioNormalize = r.AudioNormalize;
            Settings.Default.OFMute = r.Mute;
            Settings.Default.OFKeepMetadata = r.KeepMetadata;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The format list fills the left side; its first entry is keep source, followed by the
        /// profile names in row order. The right column is built row by row: the eight options take
        /// rows 0 to 7. The check boxes pair up at x 290 and 455, with Keep metadata alone on row
        /// 10, so the extra row++ closes that row and places "Additional parameters" at y 12 + 11 ×
        /// 27 = 309.
        /// </summary>
        private void InitializeComponent()
        {
            SetupDialog(Translator.GetString("Output Format"), 620, 400);

            Label lblFormats = new Label();
            lblFormats.Text = Translator.GetString("Output Format");
            lblFormats.SetBounds(12, 12, 260, 18);
            lstFormats.SetBounds(12, 32, 260, 320);
            lstFormats.Items.Add(Translator.GetString("Keep same format as source"));
            foreach (DataRow profile in SettingsLoader.Profiles.Rows)
            {
                lstFormats.Items.Add(profile["Name"].ToString());
            }
            Controls.Add(lblFormats);
            Controls.Add(lstFormats);

            AddOption("Video bitrate", cmbVideoBitrate, "", "500k", "1000k", "2000k", "4000k", "8000k");
            AddOption("Frame rate", cmbFrameRate, "", "15", "24", "25", "29.97", "30", "50", "60");
            AddOption("Video size", cmbVideoSize, "", "320x240", "640x480", "1280x720", "1920x1080");
            AddOption("Aspect ratio", cmbAspectRatio, "", "4:3", "16:9");
            AddOption("Audio bitrate", cmbAudioBitrate, "", "64k", "128k", "192k", "256k", "320k");
            AddOption("Sample rate", cmbSampleRate, "", "22050", "44100", "48000");
            AddOption("Audio channels", cmbAudioChannels, "", "1", "2");
            AddOption("Volume (%)", cmbVolume, "", "50", "100", "150", "200");
            AddCheck("Two-pass encoding", chkTwoPass, 290);
            AddCheck("Deinterlace", chkDeinterlace, 455);
            AddCheck("Normalize audio", chkNormalize, 290);
            AddCheck("Mute audio", chkMute, 455);
            AddCheck("Keep metadata", chkKeepMetadata, 290);
            row++;

            Label lblAdditional = new Label();
            lblAdditional.Text = Translator.GetString("Additional parameters");
            lblAdditional.SetBounds(290, 12 + row * 27, 140, 18);
            txtAdditional.SetBounds(435, 10 + row * 27, 170, 22);
            Controls.Add(lblAdditional);
            Controls.Add(txtAdditional);

            btnOK.Text = "OK";
            btnOK.SetBounds(449, 364, 75, 26);
            btnOK.Click += btnOK_Click;
            btnCancel.Text = Translator.GetString("Cancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(530, 364, 75, 26);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Each list starts with an empty entry so an option can be cleared; the text is trimmed
        /// when it is read. The label sits 4 px lower than the box at 10 + row × 27.
        /// </summary>
        private void AddOption(string label, ComboBox combo, params string[] values)
        {
            Label lbl = new Label();
            lbl.Text = Translator.GetString(label);
            lbl.SetBounds(290, 14 + row * 27, 140, 18);
            combo.Items.AddRange(values);
            combo.SetBounds(435, 10 + row * 27, 170, 22);
            Controls.Add(lbl);
            Controls.Add(combo);
            row++;
        }

        private void AddCheck(string label, CheckBox check, int x)
        {
            check.Text = Translator.GetString(label);
            check.SetBounds(x, 10 + row * 27, 160, 22);
            Controls.Add(check);
            // A check box at the left column leaves the row open for a partner; only one placed
            // further right moves to the next row.
            if (x > 290) row++;
        }
    }
}
