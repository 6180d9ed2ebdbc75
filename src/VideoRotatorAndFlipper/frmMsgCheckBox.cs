using System.Windows.Forms;

namespace VideoRotatorAndFlipper
{
    public class frmMsgCheckBox : CustomForm
    {
        public enum MsgModeEnum { RotateMsg }

        public CheckBox chkDoNotShowAgain = new CheckBox();

        public frmMsgCheckBox(MsgModeEnum mode, string message)
        {
        }
    }
}
