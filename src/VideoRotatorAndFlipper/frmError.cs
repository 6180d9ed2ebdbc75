namespace VideoRotatorAndFlipper
{
    public class frmError : CustomForm
    {
        public frmError(string title, string message) { }
    }
}
