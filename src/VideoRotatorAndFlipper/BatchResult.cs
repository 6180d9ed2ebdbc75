/*
 * The outcome of one batch job: error flag, message and output path.
 */
namespace VideoRotatorAndFlipper
{
    public class BatchResult
    {
        public bool HasError;
        public string Msg = "";
        public string Outfilepath = "";
    }
}
