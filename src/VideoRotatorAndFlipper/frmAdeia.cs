using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using VideoRotatorAndFlipper.Properties;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// The licence dialog: the key goes to the product server's licence check.
    /// </summary>
    public class frmAdeia : CustomForm
    {
        internal TextBox txtKey;
        internal Button btnRegister;
        internal Label lblResult;

        public frmAdeia()
        {
            Label lblKey = new Label { Text = Translator.GetString("Licence_Key"), Bounds = new Rectangle(16, 19, 100, 20) };
            txtKey = new TextBox { Bounds = new Rectangle(120, 16, 264, 22) };
            lblResult = new Label { ForeColor = Color.DarkRed, Bounds = new Rectangle(16, 48, 368, 36) };
            btnRegister = new Button { Text = Translator.GetString("Licence_Register"), Bounds = new Rectangle(216, 92, 80, 26) };
            btnRegister.Click += OnRegisterClick;
            Button btnCancel = new Button { Text = Translator.GetString("Licence_Cancel"), DialogResult = DialogResult.Cancel, Bounds = new Rectangle(304, 92, 80, 26) };
            AcceptButton = btnRegister;
            CancelButton = btnCancel;
            SetupDialog(Translator.GetString("Licence_Title"), 400, 132, lblKey, txtKey, lblResult, btnRegister, btnCancel);
        }

        /// <summary>
        /// The server answers an accepted key with the licence's date (frmAbout.LDT) and
        /// refuses any other with an error status; a refusal or no answer is said here.
        /// </summary>
        private void OnRegisterClick(object sender, EventArgs e)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    frmAbout.LDT = client.DownloadString(Settings.Default.ProductServer + "licence/?key=" + Uri.EscapeDataString(txtKey.Text.Trim())).Trim();
                }
                DialogResult = DialogResult.OK;
            }
            catch (WebException ex)
            {
                lblResult.Text = Translator.GetString(ex.Response != null ? "Licence_Refused" : "ServerUnreachable");
            }
        }
    }
}
