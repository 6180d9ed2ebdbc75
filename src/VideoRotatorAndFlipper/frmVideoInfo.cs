namespace VideoRotatorAndFlipper
{
    public class frmVideoInfo : CustomForm
    {
        public frmVideoInfo(string filepath) { }
    }
}
