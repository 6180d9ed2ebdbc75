namespace VideoRotatorAndFlipper
{
    public class frmOutputFilepath : CustomForm
    {
    }
}
