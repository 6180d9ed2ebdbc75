/*
 * Edits Settings.Default.OutputFolder, where an empty string means the video's own folder. The
 * constructor reads the setting and selects the folder option when it is non-empty. Browse starts
 * at the typed path and fills it in when the user accepts. OK stores the choice and saves the
 * settings; Cancel leaves them as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VideoRotatorAndFlipper.Properties;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// The output folder: the video's own folder, or one chosen here (kept in the settings).
    /// </summary>
    public class frmOutputFilepath : CustomForm
    {
        private RadioButton rdSameFolder = new RadioButton();
        private RadioButton rdFolder = new RadioButton();
        private TextBox txtFolder = new TextBox();
        private Button btnBrowse = new Button();

        public frmOutputFilepath()
        {
            rdSameFolder.Text = Translator.GetString("Same folder as the video");
            rdSameFolder.SetBounds(12, 12, 300, 22);
            rdFolder.Text = Translator.GetString("This folder:");
            rdFolder.SetBounds(12, 40, 300, 22);
            txtFolder.SetBounds(30, 66, 334, 22);
            btnBrowse.Text = "...";
            btnBrowse.SetBounds(372, 65, 76, 24);
            // Browse only fills the text box; nothing is stored until OK.
            btnBrowse.Click += btnBrowse_Click;

            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.SetBounds(292, 96, 75, 26);
            // This button has no DialogResult of its own: the handler sets it only after the
            // setting has been saved.
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button();
            btnCancel.Text = Translator.GetString("Cancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(373, 96, 75, 26);
            SetupDialog(Translator.GetString("Output Folder"), 460, 130, rdSameFolder, rdFolder, txtFolder, btnBrowse, btnOK, btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;

            txtFolder.Text = Settings.Default.OutputFolder;
            // An empty setting selects "Same folder"; any other value selects the folder option
            // and shows that path.
            rdFolder.Checked = Settings.Default.OutputFolder != string.Empty;
            rdSameFolder.Checked = !rdFolder.Checked;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                // The dialog opens at whatever is typed in the box.
                fbd.SelectedPath = txtFolder.Text;
                if (fbd.ShowDialog(this) == DialogResult.OK)
                {
                    txtFolder.Text = fbd.SelectedPath;
                    // Choosing a folder also selects the folder option, so OK stores that folder.
                    rdFolder.Checked = true;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Text made only of spaces is trimmed to an empty string, and the next opening then
            // shows "Same folder" selected.
            Settings.Default.OutputFolder = rdFolder.Checked ? txtFolder.Text.Trim() : string.Empty;
            Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
