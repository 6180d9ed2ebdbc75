using System.Drawing;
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

        /// <summary>
        /// Makes the form a fixed dialog of the given client size, holding the given controls.
        /// </summary>
        protected void SetupDialog(string title, int width, int height, params Control[] controls)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(width, height);
            Controls.AddRange(controls);
        }
    }
}
