namespace VideoRotatorAndFlipper
{
    public class frmAbout : CustomForm
    {
        /// <summary>
        /// The licence's date; empty while the program is unlicensed.
        /// </summary>
        public static string LDT = string.Empty;
    }
}
