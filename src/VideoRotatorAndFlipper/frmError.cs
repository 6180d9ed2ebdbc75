/*
 * Shows a bold title above a read-only, scrolling text box that holds the message, in a window
 * titled with the program's name. OK closes the window with DialogResult.OK and answers Enter.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// Shows what went wrong in a conversion: a title and the collected messages.
    /// </summary>
    public class frmError : CustomForm
    {
        public frmError(string title, string message)
        {
            Text = AppInfo.AppName;
            ClientSize = new Size(480, 260);
            MinimizeBox = false;

            Label lblTitle = new Label();
            lblTitle.Text = title;
            // The bold font is built from the form's own font, so it keeps the form's face and
            // size.
            lblTitle.Font = new Font(Font, FontStyle.Bold);
            lblTitle.SetBounds(12, 12, 456, 20);
            TextBox txtMessage = new TextBox();
            txtMessage.Multiline = true;
            txtMessage.ReadOnly = true;
            txtMessage.ScrollBars = ScrollBars.Vertical;
            txtMessage.Text = message;
            txtMessage.SetBounds(12, 36, 456, 178);
            // Because the box is anchored on all four sides, it grows with the window, while the
            // OK button, anchored bottom-right, keeps to its corner.
            txtMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(393, 224, 75, 26);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Controls.AddRange(new Control[] { lblTitle, txtMessage, btnOK });
            AcceptButton = btnOK;
        }
    }
}
