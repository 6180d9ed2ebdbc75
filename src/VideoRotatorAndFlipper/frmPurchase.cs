namespace VideoRotatorAndFlipper
{
    public class frmPurchase : CustomForm
    {
        /// <summary>
        /// Whether the licence-key dialog is offered.
        /// </summary>
        public static bool RenMove;
    }
}
