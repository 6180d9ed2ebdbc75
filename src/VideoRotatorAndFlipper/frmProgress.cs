using System.Windows.Forms;

namespace VideoRotatorAndFlipper
{
    public class frmProgress : CustomForm
    {
        public static frmProgress Instance;
        public Button btnPause = new Button();
        public Timer timTime = new Timer();
        public ProgressBar progressBar1 = new ProgressBar();
        public ProgressBar pbarTotal = new ProgressBar();
        public Label lblOutputFile = new Label();
        public Label lblJoinNumber = new Label();
        public int PreviousTotalProgress;

        public frmProgress() { Instance = this; }
        public frmProgress(bool isBatch) : this() { }
    }
}
