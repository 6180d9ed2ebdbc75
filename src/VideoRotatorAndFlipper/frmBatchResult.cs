/*
 * Shows the end of a batch in two tree views that the caller fills through the public fields: made
 * outputs on top, failed jobs in dark red below. The failed tree is fully expanded once the window
 * is first shown. OK closes the window with DialogResult.OK and is the Enter key's button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// The outcome of a batch: the outputs made, and the jobs that failed with their messages.
    /// </summary>
    public class frmBatchResult : CustomForm
    {
        /// <summary>
        /// The form adds no nodes itself; both trees stay empty unless the caller fills them.
        /// </summary>
        public TreeView tvSuccess = new TreeView();
        public TreeView tvFailed = new TreeView();

        public frmBatchResult()
        {
            Text = Translator.GetString("Batch Result");
            ClientSize = new Size(560, 420);
            MinimizeBox = false;

            Label lblSuccess = new Label();
            lblSuccess.Text = Translator.GetString("Converted successfully:");
            lblSuccess.SetBounds(12, 10, 536, 18);
            tvSuccess.SetBounds(12, 30, 536, 160);
            Label lblFailed = new Label();
            lblFailed.Text = Translator.GetString("Failed:");
            lblFailed.SetBounds(12, 198, 536, 18);
            tvFailed.SetBounds(12, 218, 536, 160);
            tvFailed.ForeColor = Color.DarkRed;
            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(473, 386, 75, 26);
            Controls.AddRange(new Control[] { lblSuccess, tvSuccess, lblFailed, tvFailed, btnOK });
            AcceptButton = btnOK;
            // ExpandAll runs on Shown, so it also opens the nodes the caller added after
            // construction and before showing.
            Shown += (s, e) => tvFailed.ExpandAll();
        }
    }
}
