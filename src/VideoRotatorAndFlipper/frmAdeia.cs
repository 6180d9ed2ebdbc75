namespace VideoRotatorAndFlipper
{
    public class frmAdeia : CustomForm
    {
    }
}
