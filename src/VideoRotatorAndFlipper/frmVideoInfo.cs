using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// What ffmpeg reads of a video: its duration, frame size and streams, then ffmpeg's whole
    /// report.
    /// </summary>
    public class frmVideoInfo : CustomForm
    {
        public TextBox txtInfo = new TextBox();
        public Button btnClose = new Button();

        public frmVideoInfo(string filepath)
        {
            var info = new FFMPEGInfo(filepath);
            string nl = Environment.NewLine;

            Text = Translator.Translate("Video Info") + " - " + Path.GetFileName(filepath);
            ClientSize = new Size(640, 420);
            txtInfo.Multiline = true;
            txtInfo.ReadOnly = true;
            txtInfo.ScrollBars = ScrollBars.Both;
            txtInfo.WordWrap = false;
            txtInfo.Font = new Font(FontFamily.GenericMonospace, 9F);
            txtInfo.SetBounds(8, 8, 624, 368);
            txtInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtInfo.Text = Translator.Translate("File") + ": " + filepath + nl +
                Translator.Translate("Duration") + ": " + info.DurationStr + nl +
                Translator.Translate("Frame Size") + ": " + info.Width + " x " + info.Height + nl +
                Translator.Translate("Streams") + ":" + nl + "  " + string.Join(nl + "  ", info.Streams) + nl + nl +
                info.Output.Replace("\r\n", "\n").Replace("\n", nl);

            btnClose.Text = Translator.Translate("Close");
            btnClose.SetBounds(552, 386, 80, 26);
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.DialogResult = DialogResult.OK;
            AcceptButton = CancelButton = btnClose;
            Controls.Add(txtInfo);
            Controls.Add(btnClose);
            ActiveControl = btnClose;
        }
    }
}
