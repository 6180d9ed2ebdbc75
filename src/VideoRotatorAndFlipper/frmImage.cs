namespace VideoRotatorAndFlipper
{
    public class frmImage : CustomForm
    {
        public frmImage(string filepath, bool applyRotationFlip, int rotationMode, int flipMode) { }
    }
}
