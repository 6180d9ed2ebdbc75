/*
 * Builds the options dialog from current state. Three radio buttons show
 * Settings.Default.FFMPEG64Bit (0 automatic, 1 64-bit, 2 32-bit), and one check box copies each of
 * frmMain.Instance.OptionMenuItems, keeping the menu item in its Tag. On OK, the main window's own
 * handlers apply each difference between a box and its menu item, and then the FFMPEG choice.
 * Cancel writes nothing, so every change stays pending until OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VideoRotatorAndFlipper.Properties;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// The program's options: which FFMPEG runs (automatic, 64-bit, 32-bit) and the check items
    /// of the main window's menus. OK sets each changed item through its own menu click, so the
    /// menu and the settings follow.
    /// </summary>
    public class frmOptions : CustomForm
    {
        private RadioButton rbAutomatic = new RadioButton();
        private RadioButton rb64Bit = new RadioButton();
        private RadioButton rb32Bit = new RadioButton();
        /// <summary>
        /// The menu check boxes in menu order; OnOKClick walks this list to find what changed.
        /// </summary>
        private List<CheckBox> checks = new List<CheckBox>();
        private Button btnOK = new Button();
        private Button btnCancel = new Button();

        public frmOptions()
        {
            // The size passed here is zero; ClientSize is set at the end, once the number of menu
            // items has fixed the height.
            SetupDialog(Translator.GetString("Options"), 0, 0);

            GroupBox gbFFMpeg = new GroupBox();
            gbFFMpeg.Text = "FFMPEG";
            gbFFMpeg.SetBounds(12, 12, 336, 52);
            AddRadio(gbFFMpeg, rbAutomatic, Translator.GetString("Automatic"), 12, Settings.Default.FFMPEG64Bit == 0);
            AddRadio(gbFFMpeg, rb64Bit, Translator.GetString("64-bit"), 132, Settings.Default.FFMPEG64Bit == 1);
            AddRadio(gbFFMpeg, rb32Bit, Translator.GetString("32-bit"), 232, Settings.Default.FFMPEG64Bit == 2);
            Controls.Add(gbFFMpeg);

            // Each menu check box goes 26 px below the one before. With the group's bottom at 64,
            // three items start at 74, 100 and 126, the buttons sit at 164, and the client height
            // is 164 + 28 + 12 = 204.
            int top = gbFFMpeg.Bottom + 10;
            foreach (ToolStripMenuItem item in frmMain.Instance.OptionMenuItems)
            {
                CheckBox check = new CheckBox();
                check.Text = item.Text;
                check.Checked = item.Checked;
                // The menu item is kept in Tag so OK can compare the box with it and click it.
                check.Tag = item;
                check.SetBounds(20, top, 328, 24);
                Controls.Add(check);
                checks.Add(check);
                top += 26;
            }

            btnOK.Text = Translator.GetString("OK");
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(168, top + 12, 86, 28);
            // The Click handler applies the changes, and the button's DialogResult then closes the
            // dialog with OK.
            btnOK.Click += new EventHandler(OnOKClick);
            btnCancel.Text = Translator.GetString("Cancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(262, top + 12, 86, 28);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(360, btnOK.Bottom + 12);
        }

        private static void AddRadio(GroupBox box, RadioButton radio, string text, int left, bool isChecked)
        {
            radio.Text = text;
            radio.Checked = isChecked;
            radio.SetBounds(left, 20, 96, 24);
            box.Controls.Add(radio);
        }

        private void OnOKClick(object sender, EventArgs e)
        {
            foreach (CheckBox check in checks)
            {
                ToolStripMenuItem item = (ToolStripMenuItem)check.Tag;
                // Only items whose state differs get a click, so an unchanged item's handler never
                // runs.
                if (item.Checked != check.Checked)
                    item.PerformClick();
            }

            // The 64-bit and 32-bit choices go through the main window's menu handlers. Automatic
            // has no handler here, so the setting is written as 0 directly.
            if (rb64Bit.Checked)
                frmMain.Instance.tsm64BitToolStripMenuItem_Click(rb64Bit, e);
            else if (rb32Bit.Checked)
                frmMain.Instance.tsm32BitToolStripMenuItem_Click(rb32Bit, e);
            else
                Settings.Default.FFMPEG64Bit = 0;
        }
    }
}
