/*
 * Shows a message in a fixed label above a "do not show again" box and an OK button that closes
 * the dialog with DialogResult.OK. SetupDialog places the three controls in a 420 by 150 window
 * titled with the application name.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// A message with a "do not show again" box; the caller keeps the box's state.
    /// </summary>
    public class frmMsgCheckBox : CustomForm
    {
        public enum MsgModeEnum { RotateMsg }

        /// <summary>
        /// Public, so the caller can read Checked once ShowDialog has returned.
        /// </summary>
        public CheckBox chkDoNotShowAgain = new CheckBox();
        private Label lblMessage = new Label();
        private Button btnOK = new Button();

        public frmMsgCheckBox(MsgModeEnum mode, string message)
        {
            lblMessage.Text = message;
            lblMessage.SetBounds(12, 12, 396, 70);
            chkDoNotShowAgain.Text = Translator.GetString("Do not show this message again");
            chkDoNotShowAgain.SetBounds(12, 90, 300, 24);
            btnOK.Text = "OK";
            // Clicking OK closes the modal dialog with this result, and AcceptButton lets Enter do
            // the same.
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(333, 114, 75, 26);

            SetupDialog(AppInfo.AppName, 420, 150, lblMessage, chkDoNotShowAgain, btnOK);
            AcceptButton = btnOK;
        }
    }
}
