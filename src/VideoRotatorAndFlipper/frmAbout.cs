/*
 * Builds the About dialog in code, placing labels for name, version and licence state, a link to
 * the product page and one OK button at fixed pixel bounds, then hands them to SetupDialog. The
 * licence line reads the static LDT: an empty LDT shows the trial text, and any other value is
 * formatted into the licensed text.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// The About dialog: the program's name and version, its licence state and its page.
    /// </summary>
    public class frmAbout : CustomForm
    {
        /// <summary>
        /// The licence's date; empty while the program is unlicensed.
        /// </summary>
        public static string LDT = string.Empty;

        internal Label lblVersion;
        internal Label lblLicence;

        public frmAbout()
        {
            Label lblName = new Label { Text = AppInfo.AppName, Font = new Font(Font.FontFamily, 12, FontStyle.Bold), Bounds = new Rectangle(16, 16, 388, 24) };
            lblVersion = new Label { Text = string.Format(Translator.GetString("About_Version"), GetType().Assembly.GetName().Version), Bounds = new Rectangle(16, 46, 388, 20) };
            lblLicence = new Label { Text = LDT == string.Empty ? Translator.GetString("TrialVersion") : string.Format(Translator.GetString("About_Licensed"), LDT), Bounds = new Rectangle(16, 68, 388, 20) };
            LinkLabel lnkPage = new LinkLabel { Text = LinkResources.ProductLink, Bounds = new Rectangle(16, 96, 388, 20) };
            lnkPage.LinkClicked += delegate { Process.Start(LinkResources.ProductLink); };
            Button btnOK = new Button { Text = Translator.GetString("About_OK"), DialogResult = DialogResult.OK, Bounds = new Rectangle(324, 130, 80, 26) };
            AcceptButton = btnOK;
            // OK serves as both the accept and the cancel button, so Enter and Escape each close
            // the dialog with DialogResult.OK.
            CancelButton = btnOK;
            SetupDialog(AppInfo.AppName, 420, 170, lblName, lblVersion, lblLicence, lnkPage, btnOK);
        }
    }
}
