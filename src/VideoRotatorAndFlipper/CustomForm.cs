using System.Windows.Forms;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// The base of the program's forms: they scale by font and open centred on their owner.
    /// </summary>
    public class CustomForm : Form
    {
        public CustomForm()
        {
            AutoScaleMode = AutoScaleMode.Font;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
