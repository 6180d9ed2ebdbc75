namespace VideoRotatorAndFlipper
{
    public class OutputFormatResult
    {
    }
}
