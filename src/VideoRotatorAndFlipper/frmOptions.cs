namespace VideoRotatorAndFlipper
{
    public class frmOptions : CustomForm
    {
    }
}
