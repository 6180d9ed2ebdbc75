using System.Windows.Forms;

namespace VideoRotatorAndFlipper
{
    public class frmOutputFormat : CustomForm
    {
        public string Extension = "";
        public string FFMpegParameters = "";

        public frmOutputFormat() { }
        public frmOutputFormat(bool forBatch) { }
        public frmOutputFormat(OutputFormatResult initial) { }

        public OutputFormatResult OutputFormatResult
        {
            get { return new OutputFormatResult(); }
        }
    }
}
