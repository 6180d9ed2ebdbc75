using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ExcelDataReader;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// Asks for an Excel list (.xlsx or .xls) and reads its first sheet into the batch window's
    /// rows, one row a line, in the columns of the text list imports: input file, rotation, flip,
    /// output file, start time, end time.
    /// </summary>
    public class frmImportExcel : CustomForm
    {
        public TextBox txtFilepath = new TextBox();
        public Button btnBrowse = new Button();
        public Button btnOK = new Button();
        public Button btnCancel = new Button();

        public frmImportExcel(bool forBatch)
        {
            Text = Translator.Translate("Import Excel List");
            ClientSize = new Size(520, 96);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            var label = new Label();
            label.Text = Translator.Translate("Excel file:");
            label.SetBounds(8, 14, 90, 20);
            txtFilepath.SetBounds(100, 10, 370, 22);
            btnBrowse.Text = "...";
            btnBrowse.SetBounds(476, 9, 36, 24);
            btnBrowse.Click += OnBrowseClick;
            btnOK.Text = Translator.Translate("OK");
            btnOK.SetBounds(344, 60, 80, 26);
            btnOK.DialogResult = DialogResult.OK;
            btnCancel.Text = Translator.Translate("Cancel");
            btnCancel.SetBounds(432, 60, 80, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { label, txtFilepath, btnBrowse, btnOK, btnCancel });
        }

        private void OnBrowseClick(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = Translator.Translate("Excel Files") + "|*.xlsx;*.xls|" + Translator.Translate("All Files") + "|*.*";
                if (dialog.ShowDialog(this) == DialogResult.OK) txtFilepath.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Adds a row to the table for each line of the sheet, as the list imports do: relative
        /// paths are taken from the list's folder, a missing or bad cell leaves the row's default
        /// (no rotation, no flip, the window's output format), a time cell gives "HH:MM:SS.mmm".
        /// A file that cannot be read shows why and adds nothing more.
        /// </summary>
        public void ImportListExcelBatchJoinNew(string excelFile, DataGridView grid, DataTable table)
        {
            try
            {
                var form = (frmBatchRotate)grid.FindForm();
                string folder = Path.GetDirectoryName(Path.GetFullPath(excelFile));
                using (FileStream stream = File.Open(excelFile, FileMode.Open, FileAccess.Read))
                using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                {
                    while (reader.Read())
                    {
                        var parts = new string[6];
                        for (int c = 0; c < parts.Length && c < reader.FieldCount; c++)
                        {
                            parts[c] = CellText(reader.GetValue(c));
                        }

                        DataRow dr = table.NewRow();
                        dr["Rotation"] = frmBatchRotate.lstRotComboValues[frmBatchRotate.lstRotComboValues.Count - 1].Value;
                        dr["Flip"] = frmBatchRotate.lstFlipComboValues[frmBatchRotate.lstFlipComboValues.Count - 1].Value;
                        dr["OutputFormat"] = form.DefaultOutputFormatResult;
                        SetField(dr, "Filepath", () => Path.GetFullPath(Path.Combine(folder, parts[0])));
                        SetField(dr, "Rotation", () => frmBatchRotate.PartToRotation(parts[1]));
                        SetField(dr, "Flip", () => frmBatchRotate.PartToFlipMode(parts[2]));
                        SetField(dr, "OuputFilepath", () => Path.GetFullPath(Path.Combine(folder, parts[3])));
                        SetField(dr, "StartTime", () => parts[4]);
                        SetField(dr, "EndTime", () => parts[5]);
                        table.Rows.Add(dr);
                    }
                }
            }
            catch (Exception ex)
            {
                AppInfo.ShowError(Translator.Translate("Could not read the Excel list") + ": " + excelFile, ex);
            }
        }

        private static string CellText(object value)
        {
            if (value is DateTime) return ((DateTime)value).ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture);
            return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static void SetField(DataRow dr, string column, Func<object> value)
        {
            try
            {
                dr[column] = value();
            }
            catch
            {
            }
        }
    }
}
