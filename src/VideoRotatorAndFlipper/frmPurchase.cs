using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using VideoRotatorAndFlipper.Properties;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// The Purchase dialog: the price the server last gave, Buy (the purchase page), and "I have
    /// a licence key", which offers the licence-key item of the Register menu.
    /// </summary>
    public class frmPurchase : CustomForm
    {
        /// <summary>
        /// Whether the licence-key dialog is offered.
        /// </summary>
        public static bool RenMove;

        internal Button btnBuy;
        internal Button btnHaveKey;

        public frmPurchase()
        {
            Label lblText = new Label { Text = string.Format(Translator.GetString("Purchase_Text"), AppInfo.AppName), Bounds = new Rectangle(16, 16, 388, 20) };
            Label lblPrice = new Label { Text = string.Format(Translator.GetString("Purchase_Price"), Settings.Default.Price), Bounds = new Rectangle(16, 42, 388, 20), Visible = Settings.Default.Price != string.Empty };
            btnBuy = new Button { Text = Translator.GetString("Purchase_Buy"), Bounds = new Rectangle(16, 80, 110, 26) };
            btnBuy.Click += delegate { Process.Start(LinkResources.UpdateLink); DialogResult = DialogResult.OK; };
            btnHaveKey = new Button { Text = Translator.GetString("Purchase_HaveKey"), Bounds = new Rectangle(134, 80, 170, 26) };
            btnHaveKey.Click += delegate { RenMove = true; DialogResult = DialogResult.OK; };
            Button btnClose = new Button { Text = Translator.GetString("Purchase_Close"), DialogResult = DialogResult.Cancel, Bounds = new Rectangle(324, 80, 80, 26) };
            AcceptButton = btnBuy;
            CancelButton = btnClose;
            SetupDialog(Translator.GetString("Purchase_Title"), 420, 122, lblText, lblPrice, btnBuy, btnHaveKey, btnClose);
        }
    }
}
