/*
 * Keeps a list of video files to rotate, flip, trim and convert as one batch. The list lives in a
 * DataTable bound to a grid, and each row holds a source path, rotation, flip, output path, output
 * format and optional start and end times. Rows can come from the add button, the grid's browse
 * buttons, dropped files or folders, two line-based list importers, or an Excel import form.
 * Selecting a row shows a thumbnail and a second preview with that row's rotation and flip
 * applied. Starting the batch checks every row, builds one job per row through JoinArgsHelper, and
 * passes the jobs and their total duration to frmMain.Instance.ExecuteBatchJoins.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using App.Localization;

namespace VideoRotatorAndFlipper
{
    public class frmBatchRotate : CustomForm
    {
		private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem fileExitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMenu;
        private System.Windows.Forms.ToolStripMenuItem editAddMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editDeleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editClearListMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem editSelectAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editSelectNoneMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editInvertSelectionMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem editChangeOutputFormatMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importMenu;
        private System.Windows.Forms.ToolStripMenuItem importListMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importTextListMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importExcelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem batchMenu;
        private System.Windows.Forms.ToolStripMenuItem batchStartMenuItem;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripBtnNew;
        private ToolStripButton toolStripBtnDel;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripBtnStart;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridView gridviewEntries;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem editOpenToolStripMenuItem;
        private ToolStripMenuItem editOpenFolderToolStripMenuItem;
        private ToolStripMenuItem editCopyFilepathToolStripMenuItem;
        private ToolStripMenuItem editShowVideoInfoToolStripMenuItem;
        private PictureBox pbImage;
        private Label labelClickImageText;
        private Label labelRotFlipImageText;
        private PictureBox pbFlipRotImage;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn colFilepath;
        private DataGridViewButtonColumn colSelect;
        private DataGridViewComboBoxColumn colRotation;
        private DataGridViewComboBoxColumn colFlip;
        private DataGridViewTextBoxColumn colOutputPath;
        private DataGridViewButtonColumn colSelectOut;
        private DataGridViewButtonColumn colOutFormat;

        /// <summary>
        /// Chosen in the dialog that Load opens. New rows get it as their format, and button1_Click
        /// uses it for any row whose own format is null. It stays null if that dialog is cancelled.
        /// </summary>
        public OutputFormatResult DefaultOutputFormatResult = null;

        private OutputFormatResult lastOutformat = null;

        /// <summary>
        /// The grid's data source. Its columns exist only after Load runs, so any handler that
        /// writes dr["Rotation"] and similar fields depends on Load having run first.
        /// </summary>
        private DataTable dtFiles = new DataTable("Entries");
        /// <summary>
        /// True while the browse button fills rows from picked files. CurrentCellChanged and
        /// ApplyRotationFlipChangesToImage check it and skip preview work while the rows are being
        /// rewritten.
        /// </summary>
        private bool inSelectionChange = false;
        /// <summary>
        /// Duration in milliseconds for each file path, filled the first time a row is selected and
        /// never cleared. The key is the exact path string, and a zero duration is cached like any
        /// other value.
        /// </summary>
        private Dictionary<string, int> dictDurations = new Dictionary<string, int>();
        /// <summary>
        /// The DataRow whose thumbnail is on show. CurrentCellChanged compares against it so that
        /// moving between cells of the same row does not rebuild the thumbnail.
        /// </summary>
        private DataRow lastDataRowSelected = null;
        private System.ComponentModel.IContainer components = null;

        public frmBatchRotate()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Every construction overwrites the static Instance, so it refers to the most recently
            // created form.
            Instance = this;
        }

        public static frmBatchRotate Instance = null;

        /// <summary>
        /// These lists are static and shared by every instance and by the static PartToRotation and
        /// PartToFlipMode. Their last entries, rotation value 3 and flip value 2, are the defaults
        /// given to new rows.
        /// </summary>
        public static List<RotationModeComboValue> lstRotComboValues = new List<RotationModeComboValue>();
        public static List<FlipModeComboValue> lstFlipComboValues = new List<FlipModeComboValue>();

        private void frmBatchRotate_Load(object sender, EventArgs e)
        {
            // With automatic generation off, binding dtFiles adds no grid column per DataColumn.
            // Only the designer columns and the ones added below appear, each linked by
            // DataPropertyName.
            gridviewEntries.AutoGenerateColumns = false;


            // Filled only on the first Load in the process, so the translated texts are fixed at
            // that time and reused by later instances.
            if (lstRotComboValues.Count == 0)
            {
                // The stored values must match the mapping in button1_Click and
                // ApplyRotationFlipChangesToImage: 0 rotates right 90, 1 rotates left 90, 2
                // rotates 180, and 3 leaves the video unrotated.
                var rotval = new RotationModeComboValue(Translator.Translate(StringTable.Get(13922)), 0);
                lstRotComboValues.Add(rotval);
                rotval = new RotationModeComboValue(Translator.Translate(StringTable.Get(13957)), 1);
                lstRotComboValues.Add(rotval);
                rotval = new RotationModeComboValue(Translator.Translate(StringTable.Get(14006)), 2);
                lstRotComboValues.Add(rotval);
                rotval = new RotationModeComboValue(Translator.Translate(StringTable.Get(14027)), 3);
                lstRotComboValues.Add(rotval);

                // Flip values are read the same way elsewhere: 0 flips vertically, 1 flips
                // horizontally, and 2 leaves the video unflipped.
                var flipval = new FlipModeComboValue(Translator.Translate(StringTable.Get(14050)), 0);
                lstFlipComboValues.Add(flipval);
                flipval = new FlipModeComboValue(Translator.Translate(StringTable.Get(14081)), 1);
                lstFlipComboValues.Add(flipval);
                flipval = new FlipModeComboValue(Translator.Translate(StringTable.Get(14116)), 2);
                lstFlipComboValues.Add(flipval);
            }
			//Create the DataTable columns
            DataColumn dtCol = dtFiles.Columns.Add("Filepath", typeof(System.String));

            // The importers write the output path under this exact spelling.
            dtFiles.Columns.Add("OuputFilepath", typeof(System.String));

            // Holds the OutputFormatResult object itself rather than text.
            dtFiles.Columns.Add("OutputFormat", typeof(OutputFormatResult));
            
            DataColumn dtColRotationMode = dtFiles.Columns.Add("Rotation", typeof(System.Int32));

            DataColumn dtColFlipMode = dtFiles.Columns.Add("Flip", typeof(System.Int32));

            DataColumn colStartTime = dtFiles.Columns.Add("StartTime", typeof(System.String));

            DataColumn colEndTime = dtFiles.Columns.Add("EndTime", typeof(System.String));

            //Bind DataTable to columns
            colFilepath.DataPropertyName = "Filepath";

            // The combo shows DisplayValue but stores the integer Value in the Rotation column,
            // which is why button1_Click can cast the cell value to int.
            colRotation.DisplayMember = "DisplayValue";
            colRotation.ValueMember = "Value";
            colRotation.DataPropertyName = "Rotation";
            colRotation.DataSource = lstRotComboValues;

            colFlip.DisplayMember = "DisplayValue";
            colFlip.ValueMember = "Value";
            colFlip.DataPropertyName = "Flip";
            colFlip.DataSource = lstFlipComboValues;

            // Built in code and named colStart and colEnd, the names button1_Click uses to read
            // the start and end strings.
            var colStart = new DataGridViewTimeUpDownColumn();
            colStart.Name = "colStart";
            colStart.HeaderText = Translator.Translate(StringTable.Get(14295));
            colStart.MinimumWidth = 130;
            colStart.Width = 102;
            colStart.DataPropertyName = "StartTime";
            int nCols = gridviewEntries.Columns.Add(colStart);

            var colEnd = new DataGridViewTimeUpDownColumn();
            colEnd.Name = "colEnd";
            colEnd.HeaderText = Translator.Translate(StringTable.Get(14333));
            colEnd.MinimumWidth = 130;
            colEnd.Width = 102;
            colEnd.DataPropertyName = "EndTime";
            nCols = gridviewEntries.Columns.Add(colEnd);


            // Inside this method the local variable shadows the field of the same name. The hidden
            // column it adds is a different column from the designer's colOutFormat button column
            // that CellContentClick tests against.
            var colOutFormat = new DataGridViewTextBoxColumn();
            colOutFormat.Visible = false;
            colOutFormat.Name = "colOutFormat";
            nCols = gridviewEntries.Columns.Add(colOutFormat);


			// Cancel sets this form's DialogResult to Cancel, which closes it when it was opened
			// with ShowDialog, and leaves DefaultOutputFormatResult null. Binding below still runs
			// in either case.
			var frm = new frmOutputFormat(true);
			if(frm.ShowDialog() == DialogResult.Cancel)
			{
				DialogResult = DialogResult.Cancel;
			}
			else
			{
				DefaultOutputFormatResult = frm.OutputFormatResult;
			}

			// Bound after the combo sources and extra columns are in place, so every column
			// already exists when the rows appear.
			gridviewEntries.DataSource = dtFiles;
            pbImage.Cursor = Cursors.Hand;
            pbFlipRotImage.Cursor = Cursors.Hand;
        }

        private void gridviewEntries_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            
        }

        /// <summary>
        /// Appends a blank row with the default format, no rotation and no flip. CellContentClick
        /// also calls it with null arguments, then looks for the new row at the last table index.
        /// </summary>
        private void editAddMenuItem_Click(object sender, EventArgs e)
        {
            DataRow dr = dtFiles.NewRow();
            dr["Filepath"] = "";
            dr["OutputFormat"] = DefaultOutputFormatResult;
            dr["Rotation"] = lstRotComboValues[lstRotComboValues.Count - 1].Value;
            dr["Flip"] = lstFlipComboValues[lstFlipComboValues.Count - 1].Value;
            dtFiles.Rows.Add(dr);
        }

        private void editDeleteMenuItem_Click(object sender, EventArgs e)
        {
            // With no selected rows, the current row is removed instead. Clearing CurrentCell
            // first ends any edit on it. Errors such as removing the new-row placeholder or a null
            // row are swallowed.
            if (gridviewEntries.SelectedRows == null || gridviewEntries.SelectedRows.Count == 0)
            {
                var curRow = gridviewEntries.CurrentRow;
                gridviewEntries.CurrentCell = null;
                try
                {
                    gridviewEntries.Rows.Remove(curRow);
                }
                catch
                {
                }
            }
            else
            {
                // The DataRows are gathered first and removed afterwards, because removing rows
                // while walking SelectedRows would change that collection under the loop.
                var selectedRowsDataViews = new List<DataRow>();

                for (int n = 0; n < gridviewEntries.SelectedRows.Count; n++)
                {
                    var drv = (DataRowView) gridviewEntries.SelectedRows[n].DataBoundItem;
                    // The new-row placeholder has no bound item.
                    if (drv != null) selectedRowsDataViews.Add(drv.Row);
                }

                for (int i = 0; i < selectedRowsDataViews.Count; i++)
                {
                    try
                    {
                        dtFiles.Rows.Remove(selectedRowsDataViews[i]);
                    }
                    catch
                    {
                    }
                }

            }

        }

        private void fileNewMenuItemClearAll_Click(object sender, EventArgs e)
        {
            dtFiles.Rows.Clear();
        }

        private void gridviewEntries_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Starts the batch. Setting CurrentCell to null ends any edit in progress, so the values
        /// read below include it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            gridviewEntries.CurrentCell = null;
            int durationMsecsTotal = 0;

            List<JoinArgs> jobs = new List<JoinArgs>();
            // The loop also passes the grid's placeholder row, whose null or empty path is skipped
            // like any blank row.
            for (int n = 0; n < gridviewEntries.Rows.Count; n++)
            {
                if (gridviewEntries.Rows[n].Cells["colFilepath"].Value == null)
                    continue;

                if(string.IsNullOrEmpty(gridviewEntries.Rows[n].Cells["colFilepath"].Value.ToString())) continue;

                string file = gridviewEntries.Rows[n].Cells["colFilepath"].Value.ToString();
                // The first failing row aborts the whole batch: the error names the file, the
                // offending cell is focused, and no job is submitted.
                if (!File.Exists(file))
                {
                    AppInfo.ShowError(Translator.Translate(StringTable.Get(14412)) + ": " + file);
                    gridviewEntries.CurrentCell = gridviewEntries.Rows[n].Cells["colFilepath"];
                    return;
                }

                frmMain.RotationMode rotMode = frmMain.RotationMode.RotNone;
                // A DBNull rotation counts as 3, no rotation. For example, a cell holding 2 gives
                // Rot180, and a cell holding 0 gives RotRight90.
                int rotModePart = Convert.IsDBNull(gridviewEntries.Rows[n].Cells["colRotation"].Value) ? 3 : (int)gridviewEntries.Rows[n].Cells["colRotation"].Value;
                if (rotModePart == 0)
                {
                    rotMode = frmMain.RotationMode.RotRight90;
                }
                else if (rotModePart == 1)
                {
                    rotMode = frmMain.RotationMode.RotLeft90;
                }
                else if (rotModePart == 2)
                {
                    rotMode = frmMain.RotationMode.Rot180;
                }
                else if (rotModePart == 3)
                {
                    rotMode = frmMain.RotationMode.RotNone;
                }

                frmMain.FlipMode flipMode = frmMain.FlipMode.FlipNone;
                // A DBNull flip counts as 3. No branch matches 3, so flipMode stays FlipNone, the
                // same result as value 2.
                int flipModePart = Convert.IsDBNull(gridviewEntries.Rows[n].Cells["colFlip"].Value) ? 3 : (int) gridviewEntries.Rows[n].Cells["colFlip"].Value;
                if (flipModePart == 0)
                {
                    flipMode = frmMain.FlipMode.FlipVetically;
                }
                else if (flipModePart == 1)
                {
                    flipMode = frmMain.FlipMode.FlipHorizontally;
                }
                else if (flipModePart == 2)
                {
                    flipMode = frmMain.FlipMode.FlipNone;
                }

                string startTimeStr = Convert.IsDBNull(gridviewEntries.Rows[n].Cells["colStart"].Value) ? "" : gridviewEntries.Rows[n].Cells["colStart"].Value.ToString();
                string endTimeStr = Convert.IsDBNull(gridviewEntries.Rows[n].Cells["colEnd"].Value) ? "" : gridviewEntries.Rows[n].Cells["colEnd"].Value.ToString();

                bool cut = true;
                // Trimming is turned off only when start and end are equal and either empty or
                // "00:00:00.000". "" with "00:00:10.000" still trims, and so do two equal non-zero
                // times such as "00:00:05.000" and "00:00:05.000".
                if (startTimeStr == endTimeStr && (startTimeStr == "00:00:00.000" || startTimeStr == string.Empty)) cut = false;

                // The duration is probed again here even when dictDurations already holds it from
                // the preview.
                var ffinfo = new FFMPEGInfo(file);
                // A duration of zero is taken as a file that could not be read. The total counts
                // each job's own duration, added below.
                if(ffinfo.DurationMsecs == 0)
                {
                    AppInfo.ShowError(Translator.Translate(StringTable.Get(14523)) + ": " + file);
                    gridviewEntries.CurrentCell = gridviewEntries.Rows[n].Cells["colFilepath"];
                    return;
                }

                //check output path
                string outputPath = "";
                // Only a string value counts. Null or DBNull leaves an empty path, which skips the
                // validity check and passes no explicit path on.
                if(gridviewEntries.Rows[n].Cells["colOutputPath"].Value is string)
                {
                    outputPath = (string)gridviewEntries.Rows[n].Cells["colOutputPath"].Value;
                }
                if(outputPath != string.Empty)
                {
                    if(!AppInfo.IsOutputPathValid(outputPath))
                    {
                        AppInfo.ShowError(Translator.Translate(StringTable.Get(14611)) + ": " + outputPath);
                        gridviewEntries.CurrentCell = gridviewEntries.Rows[n].Cells["colOutputPath"];
                        return;
                    }
                }

                // Each row's format comes from its colOutFormat cell and falls back to the dialog
                // default chosen at load.
                var of = (OutputFormatResult) gridviewEntries.Rows[n].Cells["colOutFormat"].Value;
                if (of == null || Convert.IsDBNull(of))
                {
                    of = DefaultOutputFormatResult;
                }

                // The row's output path reaches GetJoinArgs through the main form's
                // ExplicitOutputFilepath. It is set only for this call and put back right after,
                // so the next row and the main form see the old value.
                string oldOutputPath = frmMain.Instance.ExplicitOutputFilepath;
                frmMain.Instance.ExplicitOutputFilepath = outputPath;
                var joinArgsHelper = new JoinArgsHelper();
                JoinArgs ja = joinArgsHelper.GetJoinArgs(file, of, rotMode, flipMode, cut, startTimeStr, endTimeStr);
                // The total is the sum of each job's own duration. For example, jobs of 30000 and
                // 45000 ms pass 75000 to ExecuteBatchJoins.
                durationMsecsTotal += ja.DurationMsecs;
                jobs.Add(ja);

                frmMain.Instance.ExplicitOutputFilepath = oldOutputPath;

            }

            // Reached only when every row has passed its checks, so a batch runs either complete
            // or not at all.
            frmMain.Instance.ExecuteBatchJoins(jobs, durationMsecsTotal);
        }

        /// <summary>
        /// Wired to the File menu's exit item. Setting DialogResult closes a modal form.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void toolStripBtnSelectAll_Click(object sender, EventArgs e)
        {
            gridviewEntries.SelectAll();
        }

        private void toolStripBtnSelectNone_Click(object sender, EventArgs e)
        {
            gridviewEntries.ClearSelection();
        }

        /// <summary>
        /// Every grid row is toggled, including the placeholder row when it is present.
        /// </summary>
        private void toolStripBtnInvertSelection_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < gridviewEntries.Rows.Count; i++)
            {
                gridviewEntries.Rows[i].Selected = !gridviewEntries.Rows[i].Selected;
            }
        }

        /// <summary>
        /// Imports one entry per line from a comma-separated file. The import-text-list handler
        /// below does the same steps with a different dialog filter, so a change to one needs
        /// copying to the other.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            openFileDialog1.Multiselect = false;
            openFileDialog1.Filter = StringTable.Get(14728);
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The current directory is switched to the list's folder so Path.GetFullPath
                // resolves relative paths in the list against that folder. The finally block
                // restores it even if reading fails.
                string oldCurDir = Environment.CurrentDirectory;
                try
                {
                    Environment.CurrentDirectory = Path.GetDirectoryName(openFileDialog1.FileName);

                    using (var f = new StreamReader(openFileDialog1.FileName))
                    {
                        string line = null;
                        int count = gridviewEntries.Rows.Count - 1;
                        while ((line = f.ReadLine()) != null)
                        {


                            // Field order: 0 source path, 1 rotation, 2 flip, 3 output path, 4
                            // start time, 5 end time. A short line raises index errors in the try
                            // blocks below, and those fields keep their defaults.
                            var parts = SplitCsvLine(line);

                            var dr = dtFiles.NewRow();

                            // The defaults are written before parsing, so a missing or unreadable
                            // rotation or flip still leaves a usable value.
                            dr["Rotation"] = lstRotComboValues[lstRotComboValues.Count - 1].Value;
                            dr["Flip"] = lstFlipComboValues[lstFlipComboValues.Count - 1].Value;

                            try
                            {
                                dr["OutputFormat"] = DefaultOutputFormatResult;
                            }
                            catch
                            {
                            }

                            try
                            {
                                // An empty or invalid path makes GetFullPath throw. The error is
                                // swallowed, Filepath stays unset, and button1_Click later skips
                                // the row.
                                string filepath = Path.GetFullPath(parts[0]);
                                dr["Filepath"] = filepath;
                            }
                            catch
                            {
                            }

                            try
                            {
                                // Accepts a plain number or one of the table's keywords. See
                                // PartToRotation.
                                dr["Rotation"] = PartToRotation(parts[1]);
                            }
                            catch
                            {
                            }

                            try
                            {
                                dr["Flip"] = PartToFlipMode(parts[2]);
                            }
                            catch
                            {
                            }

                            try
                            {
                                string filepath = Path.GetFullPath(parts[3]);
                                dr["OuputFilepath"] = filepath;
                            }
                            catch
                            {
                            }

                            try
                            {
                                dr["StartTime"] = parts[4];
                            }
                            catch
                            {
                            }

                            try
                            {
                                dr["EndTime"] = parts[5];
                            }
                            catch
                            {
                            }

                            // The row is added whatever fields failed, so even a blank line
                            // produces a row.
                            dtFiles.Rows.Add(dr);

                            count++;

                        }
                    }
                }
                finally
                {
                    Environment.CurrentDirectory = oldCurDir;
                }
            }
        }

        /// <summary>
        /// Splits on commas that are outside double quotes and drops the quote characters. For
        /// example, "a,b.mp4",1,2 gives three parts: a,b.mp4 then 1 then 2. A,,b gives a, an empty
        /// part, and b. A line ending in a comma gives no trailing empty part, because only a
        /// non-empty final value is added.
        /// </summary>
        List<string> SplitCsvLine(string line)
        {
            bool quote = false;
            bool apostrophe = false;
            bool lastCharIsComma = false;
            string value = "";

            List<string> parts = new List<string>();
            for (int n = 0; n < line.Length; n++)
            {
                // The first double quote opens quoting. While quoting, commas fall through to the
                // final branch and are kept as text, and the next double quote closes quoting.
                if (line[n] == '\"' && !quote && !apostrophe)
                {
                    quote = true;
                }
                else if (line[n] == '\"' && !quote && !apostrophe)
                {
                    apostrophe = true;
                }
                else if (line[n] == ',' && !quote && !apostrophe)
                {
                    parts.Add(value);
                    value = "";
                }
                else if (line[n] == '\"' && quote && !apostrophe)
                {
                    quote = false;
                }
                else if (line[n] == '\"' && !quote && apostrophe)
                {
                    apostrophe = false;
                }
                else if (line[n] == ',' && !quote && !apostrophe)
                {
                    parts.Add(value);
                    value = "";
                }
                else
                {
                    value += line[n];
                }
            }
            // An empty final field is not added, so "a," yields one part and an empty line yields
            // none.
            if (value != string.Empty)
            {
                parts.Add(value);
            }
            return parts;
        }

        /// <summary>
        /// Numeric text is returned as is with no range check, so "7" returns 7. Otherwise the
        /// upper-cased text is compared with table strings mapped to list entries 0 to 3, and
        /// anything unmatched returns entry 3, no rotation. The static lists must already be filled
        /// by a Load, or the index lookups throw.
        /// </summary>
        public static int PartToRotation(string part)
        {
            int iRot;
            if (int.TryParse(part, out iRot))
            {
                return iRot;
            }
            if (part.ToUpper() == StringTable.Get(14817))
            {
                return lstRotComboValues[0].Value;
            }
            else if (part.ToUpper() == StringTable.Get(14840))
            {
                return lstRotComboValues[1].Value;
            }
            else if (part.ToUpper() == StringTable.Get(14869))
            {
                return lstRotComboValues[2].Value;
            }
            else if (part.ToUpper() == StringTable.Get(14882))
            {
                return lstRotComboValues[3].Value;
            }
            return lstRotComboValues[3].Value;
        }

        /// <summary>
        /// Same scheme as PartToRotation for flips: numbers pass through unchecked, three keywords
        /// map to entries 0 to 2, and anything else returns entry 2, no flip.
        /// </summary>
        public static int PartToFlipMode(string part)
        {
            int iFlip;
            if (int.TryParse(part, out iFlip))
            {
                return iFlip;
            }
            if (part.ToUpper() == StringTable.Get(14897))
            {
                return lstFlipComboValues[0].Value;
            }
            else if (part.ToUpper() == StringTable.Get(14916))
            {
                return lstFlipComboValues[1].Value;
            }
            else if (part.ToUpper() == StringTable.Get(14935))
            {
                return lstFlipComboValues[2].Value;
            }
            return lstFlipComboValues[2].Value;
        }

        /// <summary>
        /// Text-list import. Its parsing, defaults and directory handling are the same as the list
        /// importer above.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            openFileDialog1.Multiselect = false;
            openFileDialog1.Filter = StringTable.Get(14952);
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string oldCurDir = Environment.CurrentDirectory;
                try
                {
                    Environment.CurrentDirectory = Path.GetDirectoryName(openFileDialog1.FileName);

                    using (var f = new StreamReader(openFileDialog1.FileName))
                    {
                        string line = null;
                        int count = gridviewEntries.Rows.Count - 1;
                        while ((line = f.ReadLine()) != null)
                        {


                            var parts = SplitCsvLine(line);

                            var dr = dtFiles.NewRow();

                            dr["Rotation"] = lstRotComboValues[lstRotComboValues.Count - 1].Value;
                            dr["Flip"] = lstFlipComboValues[lstFlipComboValues.Count - 1].Value;

                            try
                            {
                                dr["OutputFormat"] = DefaultOutputFormatResult;
                            }
                            catch
                            {
                            }

                            try
                            {
                                string filepath = Path.GetFullPath(parts[0]);
                                dr["Filepath"] = filepath;
                            }
                            catch
                            {
                            }

                            try
                            {
                                dr["Rotation"] = PartToRotation(parts[1]);
                            }
                            catch
                            {
                            }

                            try
                            {
                                dr["Flip"] = PartToFlipMode(parts[2]);
                            }
                            catch
                            {
                            }

                            try
                            {
                                string filepath = Path.GetFullPath(parts[3]);
                                dr["OuputFilepath"] = filepath;
                            }
                            catch
                            {
                            }

                            try
                            {
                                dr["StartTime"] = parts[4];
                            }
                            catch
                            {
                            }

                            try
                            {
                                dr["EndTime"] = parts[5];
                            }
                            catch
                            {
                            }

                            dtFiles.Rows.Add(dr);

                            count++;

                        }
                    }
                }
                finally
                {
                    Environment.CurrentDirectory = oldCurDir;
                }
            }
        }

        /// <summary>
        /// The Excel form reads the chosen file itself and writes rows straight into the grid and
        /// dtFiles passed to it.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            var frm = new frmImportExcel(true);
            if(frm.ShowDialog() == DialogResult.OK)
            {
                frm.ImportListExcelBatchJoinNew(frm.txtFilepath.Text, gridviewEntries, dtFiles);
            }

           
        }

        /// <summary>
        /// Gives every selected row the same format, chosen in one dialog. With nothing selected it
        /// shows an error and does nothing else.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (gridviewEntries.SelectedRows == null || gridviewEntries.SelectedRows.Count == 0)
            {
                AppInfo.ShowError(StringTable.Get(15039));
                return;
            }
            var frm = new frmOutputFormat(true);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                for(int n=0; n<gridviewEntries.SelectedRows.Count; n++)
                {
                    gridviewEntries.SelectedRows[n].Cells["colOutFormat"].Value = frm.OutputFormatResult;
                }
            }
        }

        /// <summary>
        /// Handles the three button columns. The browse button accepts several files: the first
        /// fills the clicked row, and each further file gets a new row. For example, picking three
        /// files on row 0 fills row 0 and appends two rows.
        /// </summary>
        private void gridviewEntries_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == colSelect.Index)
            {
                openFileDialog1.FileName = "";
                openFileDialog1.Multiselect = true;
                openFileDialog1.Filter = AppInfo.VideoFileFilter;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    for(int i=0;i<openFileDialog1.FileNames.Length; i++)
                    { 
                    try
                    {

                            inSelectionChange = true;
                            if (i != 0)
                            {
                                editAddMenuItem_Click(null, null);
                                // The row that editAddMenuItem_Click just appended is taken at
                                // grid index dtFiles.Rows.Count - 1, the position of the last
                                // table row.
                                DataRowView drv = (DataRowView) gridviewEntries.Rows[dtFiles.Rows.Count - 1].DataBoundItem;
                                drv.Row["Filepath"] = openFileDialog1.FileNames[i];
                            }
                            else
                            {
                                // The placeholder row has no bound item, so a real row is added
                                // first and then filled. In both branches rotation and flip are
                                // reset to none.
                                if (gridviewEntries.CurrentRow.DataBoundItem == null)
                                {
                                    var newRow = dtFiles.NewRow();
                                    dtFiles.Rows.Add(newRow);
                                    newRow["Filepath"] = openFileDialog1.FileNames[i];
                                    newRow["Rotation"] = lstRotComboValues[lstRotComboValues.Count - 1].Value;
                                    newRow["Flip"] = lstFlipComboValues[lstFlipComboValues.Count - 1].Value;
                                }
                                else
                                {
                                    DataRowView dr = (DataRowView)gridviewEntries.CurrentRow.DataBoundItem;

                                    dr.Row["Filepath"] = openFileDialog1.FileNames[i];
                                    dr.Row["Rotation"] = lstRotComboValues[lstRotComboValues.Count - 1].Value;
                                    dr.Row["Flip"] = lstFlipComboValues[lstFlipComboValues.Count - 1].Value;
                                }
                            }
                            
                    }
                    finally
                    {
                            inSelectionChange = false;
                        }
                }
            }
            }
            else if (e.ColumnIndex == colSelectOut.Index)
            {

                saveFileDialog1.FileName = "";
                saveFileDialog1.Filter = AppInfo.VideoFileFilter;
                // The save dialog only picks a name. The path is written to the current row's
                // output cell, and button1_Click checks it with AppInfo.IsOutputPathValid.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    gridviewEntries.CurrentRow.Cells["colOutputPath"].Value = saveFileDialog1.FileName;
                }
            }
            else if (e.ColumnIndex == colOutFormat.Index)
            {
                // Opens the format dialog seeded with the row's own format, or with the default
                // when the row has none, and stores the result only on OK.
                var o = (OutputFormatResult)gridviewEntries.CurrentRow.Cells["colOutFormat"].Value;
                if(o != null)
                {

                    var frm = new frmOutputFormat(o);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        gridviewEntries.CurrentRow.Cells["colOutFormat"].Value = frm.OutputFormatResult;
                    }
                }
                else
                {
                    var frm = new frmOutputFormat(DefaultOutputFormatResult);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        gridviewEntries.CurrentRow.Cells["colOutFormat"].Value = frm.OutputFormatResult;
                    }
                }
            }
        }

        /// <summary>
        /// Only file drops are accepted. Any other dragged data shows the no-drop effect.
        /// </summary>
        private void gridviewEntries_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
                e.Effect = DragDropEffects.All;
            else
                e.Effect = DragDropEffects.None;
        }

        private void gridviewEntries_DragOver(object sender, DragEventArgs e)
        {
            if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
                e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Dropped files are added as they are, with no video check. Dropped folders are searched
        /// recursively with the table's pattern and filtered by AppInfo.IsVideoFile. These rows get
        /// only a path and the default format, and their DBNull rotation and flip are later read as
        /// none.
        /// </summary>
        private void gridviewEntries_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                int n = gridviewEntries.Rows.Count - 1;
                for (int i = 0; i < files.Length; i++)
                {
                    try
                    {
                        // The wait cursor is set and cleared for each dropped item. The finally
                        // block resets it even when a folder search throws.
                        this.Cursor = Cursors.WaitCursor;
    
                        if (File.Exists(files[i]))
                        {    
                            var dr = dtFiles.NewRow();
                            try
                            {
                                dr["OutputFormat"] = DefaultOutputFormatResult;
                            }
                            catch
                            {
                            }
                            dr["Filepath"] = files[i];
                            dtFiles.Rows.Add(dr);
                        
                        }
                        else if (Directory.Exists(files[i]))
                        {
                            string[] subFiles = Directory.GetFiles(files[i], StringTable.Get(15139), SearchOption.AllDirectories);
                            int count = 0;
                            for (int x = 0; x < subFiles.Length; x++)
                            {
                                if (AppInfo.IsVideoFile(subFiles[x]))
                                {
                                    var dr = dtFiles.NewRow();
                                    try
                                    {
                                        dr["OutputFormat"] = DefaultOutputFormatResult;
                                    }
                                    catch
                                    {
                                    }
                                    dr["Filepath"] = @subFiles[x];
                                    dtFiles.Rows.Add(dr);
                                    count++;
                                }
                            }
                        }
                    }
                    finally
                    {
                        this.Cursor = null;
                    }
                }
            }
        }

        /// <summary>
        /// Rows.Count includes the grid's placeholder row whenever one is shown, so the status text
        /// counts it as well.
        /// </summary>
        private void gridviewEntries_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            toolStripStatusLabel1.Text = gridviewEntries.Rows.Count.ToString() + " " + Translator.Translate(StringTable.Get(15146));

        }

        private void gridviewEntries_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            toolStripStatusLabel1.Text = gridviewEntries.Rows.Count.ToString() + " " + Translator.Translate(StringTable.Get(15146));
        }

        /// <summary>
        /// Opens the file with the shell's default program for its type. A path that no longer
        /// exists gets an error instead.
        /// </summary>
        private void flashToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(gridviewEntries.CurrentRow == null) return;

            string file = gridviewEntries.CurrentRow.Cells["colFilepath"].Value.ToString();
            if (!File.Exists(file))
            {
                AppInfo.ShowError(Translator.Translate(StringTable.Get(15159)) + file);
                return;
            }

            var p = Process.Start(file);
        }

        /// <summary>
        /// Explorer's /select switch opens the containing folder with the file highlighted. The
        /// path is quoted so spaces survive.
        /// </summary>
        private void folderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridviewEntries.CurrentRow == null) return;

            string file = gridviewEntries.CurrentRow.Cells["colFilepath"].Value.ToString();
            if (!File.Exists(file))
            {
                AppInfo.ShowError(Translator.Translate(StringTable.Get(15159)) + file);
                return;
            }
            
            string arg = string.Format(@"/select, ""{0}""", file);
            var psi = new ProcessStartInfo();
            psi.FileName = "explorer.exe";
            psi.UseShellExecute = true;
            psi.Arguments = arg;
            var p = Process.Start(psi);
        }

        private void copyFilepathToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridviewEntries.CurrentRow == null) return;

            string file = gridviewEntries.CurrentRow.Cells["colFilepath"].Value.ToString();
            if (!File.Exists(file))
            {
                AppInfo.ShowError(Translator.Translate(StringTable.Get(15159)) + file);
                return;
            }

            // The clipboard is cleared before the path is copied to it as text.
            Clipboard.Clear();
            Clipboard.SetText(file);
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridviewEntries.CurrentRow == null) return;

            string file = gridviewEntries.CurrentRow.Cells["colFilepath"].Value.ToString();
            if (!File.Exists(file))
            {
                AppInfo.ShowError(Translator.Translate(StringTable.Get(15159)) + file);
                return;
            }

            // Opened modally, and its result is not used.
            var frm = new frmVideoInfo(file);
            var dr = frm.ShowDialog();
        }

        private void gridviewEntries_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
           
        }

        /// <summary>
        /// Rebuilds the previews when the current row changes. During browse filling, or with no
        /// current row, both previews are cleared. Staying on the same DataRow returns early.
        /// Errors in this first block, such as a row with no bound item, are swallowed and the code
        /// below still runs.
        /// </summary>
        private void gridviewEntries_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                if (inSelectionChange == true || gridviewEntries.CurrentRow == null)
                {
                    lastDataRowSelected = null;
                    pbImage.Image = null;
                    pbFlipRotImage.Image = null;
                    return;
                }



                var drv = (DataRowView)gridviewEntries.CurrentRow.DataBoundItem;
                if (drv.Row != lastDataRowSelected)
                {
                    lastDataRowSelected = drv.Row;
                }
                else
                {
                    return;
                }
            }
            catch
            {
            }

            if (gridviewEntries.CurrentRow != null)
            {
                var filePath = gridviewEntries.CurrentRow.Cells["colFilepath"].Value.ToString();
                if (string.IsNullOrEmpty(filePath))
                {
                    pbImage.Image = null;
                    pbFlipRotImage.Image = null;
                    return;
                }
                // Each path is probed only once, and later selections reuse the cached duration.
                if (!dictDurations.ContainsKey(filePath))
                {
                    var ffinfo = new FFMPEGInfo(filePath);
                    int durationMsecs = ffinfo.DurationMsecs;
                    dictDurations.Add(filePath, durationMsecs);
                }
                // The thumbnail is built at the picture box's size. A null result clears both
                // previews.
                var imgEx = new ThumbnailBuilder(filePath, dictDurations[filePath], pbImage.Width, pbImage.Height);

                if (imgEx.MyImage == null)
                {
                    pbImage.Image = null;
                    pbFlipRotImage.Image = null;
                    return;
                }
                pbImage.Image = imgEx.MyImage;

                var drv = (DataRowView)gridviewEntries.CurrentRow.DataBoundItem;
                var row = drv.Row;

                // DBNull converts to an empty string, so a row with no Rotation or Flip value
                // returns here and the rotated preview keeps whatever it showed before.
                int rotationMode = 3;
                string sRot = row["Rotation"].ToString();
                if (sRot == string.Empty) return;
                if (!Convert.IsDBNull(row["Rotation"]))
                {
                    rotationMode = (int)row["Rotation"];
                }
                int flipMode = 3;
                string sFlip = row["Flip"].ToString();
                if (sFlip == string.Empty) return;
                if (!Convert.IsDBNull(row["Flip"]))
                {
                    flipMode = (int)row["Flip"];
                }
                ApplyRotationFlipChangesToImage(filePath, rotationMode, flipMode);
            }
            else
            {
                pbImage.Image = null;
                pbFlipRotImage.Image = null;
            }
        }

        /// <summary>
        /// Builds the right-hand preview from the left thumbnail. The thumbnail is cloned so
        /// pbImage keeps the original. Rotation is applied first, then the flip. For example,
        /// rotation 0 with flip 1 turns the image 90 degrees clockwise and then mirrors it left to
        /// right. The filePath argument is not used.
        /// </summary>
        private void ApplyRotationFlipChangesToImage(string filePath, int rotationMode, int flipMode)
        {
            if(inSelectionChange)
            {
                return;
            }
            if (pbImage.Image == null)  return;

            frmMain.RotationMode rotMode = frmMain.RotationMode.RotNone;

            if (rotationMode == 0)
            {
                rotMode = frmMain.RotationMode.RotRight90;
            }
            else if (rotationMode == 1)
            {
                rotMode = frmMain.RotationMode.RotLeft90;
            }
            else if (rotationMode == 2)
            {
                rotMode = frmMain.RotationMode.Rot180;
            }
            else if (rotationMode == 3)
            {
                rotMode = frmMain.RotationMode.RotNone;
            }

            frmMain.FlipMode flipMode2 = frmMain.FlipMode.FlipNone;
            if (flipMode == 0)
            {
                flipMode2 = frmMain.FlipMode.FlipVetically;
            }
            else if (flipMode == 1)
            {
                flipMode2 = frmMain.FlipMode.FlipHorizontally;
            }
            else if (flipMode == 2)
            {
                flipMode2 = frmMain.FlipMode.FlipNone;
            }

            Image newImage = (Image) pbImage.Image.Clone();
            if(rotMode == frmMain.RotationMode.Rot180)
            {
                newImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
            }
            else if(rotMode == frmMain.RotationMode.RotLeft90)
            {
                // GDI+ rotates clockwise, so 270 degrees here is the 90-degree left turn.
                newImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
            }
            else if (rotMode == frmMain.RotationMode.RotRight90)
            {
                newImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
            }
            else if (rotMode == frmMain.RotationMode.RotNone)
            {
            }

            if(flipMode2 == frmMain.FlipMode.FlipHorizontally)
            {
                newImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
            }
            else if(flipMode2 == frmMain.FlipMode.FlipVetically)
            {
                // Rotating 180 degrees and then mirroring horizontally amounts to a vertical
                // mirror, the vertical flip.
                newImage.RotateFlip(RotateFlipType.Rotate180FlipX);
            }

            pbFlipRotImage.Image = newImage;
        }

        /// <summary>
        /// Refreshes the rotated preview when a cell in the current row changes, for example after
        /// a combo commit. It needs a thumbnail already shown, reads the bound DataRow, and
        /// swallows any error.
        /// </summary>
        private void gridviewEntries_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (gridviewEntries.CurrentRow != null && pbImage.Image != null)
                {
                    var filePath = (string)gridviewEntries.CurrentRow.Cells["colFilepath"].Value;

                    var drv = (DataRowView)gridviewEntries.CurrentRow.DataBoundItem;
                    var row = drv.Row;

                    int rotationMode = 3;
                    string sRot = row["Rotation"].ToString();
                    if (sRot == string.Empty) return;
                    if (sRot == string.Empty) return;
                    if (!Convert.IsDBNull(row["Rotation"]))
                    {
                        rotationMode = (int)row["Rotation"];
                    }
                    int flipMode = 3;
                    string sFlip = row["Flip"].ToString();
                    if (sFlip == string.Empty) return;
                    if (sFlip == string.Empty) return;
                    if (!Convert.IsDBNull(row["Flip"]))
                    {
                        flipMode = (int)row["Flip"];
                    }
                    ApplyRotationFlipChangesToImage(filePath, rotationMode, flipMode);
                }
            }
            catch
            {
            }
        }

        private void gridviewEntries_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// When a combo editor opens, it is preselected with the cell's value, or with the first
        /// entry when the cell is empty or DBNull.
        /// </summary>
        private void gridviewEntries_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

            if (e.Control is DataGridViewComboBoxEditingControl)
            {
                DataGridViewComboBoxEditingControl comboBox = e.Control as DataGridViewComboBoxEditingControl;
                string currentValue = gridviewEntries.CurrentCell.Value.ToString();
                if (currentValue == string.Empty)
                {

                    comboBox.SelectedIndex = 0;
                }
                if (Convert.IsDBNull(gridviewEntries.CurrentCell.Value))
                {
                    comboBox.SelectedIndex = 0;
                }
                else
                {
                    // Mono's combo cell opens its list at the first entry; show the cell's own.
                    comboBox.SelectedValue = gridviewEntries.CurrentCell.Value;
                }


                // The grid reuses its editing controls, so the handler is removed before being
                // added to keep exactly one subscription per control.
                comboBox.SelectedIndexChanged -= new EventHandler(ComboBox_SelectedIndexChanged);
                comboBox.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
            }
        }

        void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Commits the choice at once instead of waiting for the cell to lose focus, so
            // CellValueChanged runs and the preview updates straight away.
            gridviewEntries.NotifyCurrentCellDirty(true);
            bool valueComitted = gridviewEntries.EndEdit();
            // Mono's combo cell commits the entry's text, not its value: the cell takes the value.
            object selected = ((ComboBox)sender).SelectedValue;
            // Only an integer SelectedValue is written back, which matches the column's Int32
            // type.
            if (selected is int) gridviewEntries.CurrentCell.Value = selected;
        }

        /// <summary>
        /// Opens the selected file in frmImage with 3 and 2, the no-rotation and no-flip values.
        /// Rows without a bound item or path are ignored.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if(gridviewEntries.CurrentRow == null) return;
            var drv = (DataRowView)gridviewEntries.CurrentRow.DataBoundItem;
            if (drv == null) return;

            var row = drv.Row;
            if(row["Filepath"] == null || row["Filepath"].ToString() == string.Empty)
            {
                return;
            }

            var frm = new frmImage(row["Filepath"].ToString(), false, 3, 2);
            frm.Show(this);
        }

        /// <summary>
        /// Opens the file with the row's own rotation and flip. Empty values return early, and a
        /// failed cast keeps the defaults 3 and 2.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            if (gridviewEntries.CurrentRow == null) return;
            var drv = (DataRowView)gridviewEntries.CurrentRow.DataBoundItem;
            if (drv == null)
            {
                return;
            }
            var row = drv.Row;
            if (row["Filepath"] == null || row["Filepath"].ToString() == string.Empty) return;

            int rotationMode = 3;
            string sRot = row["Rotation"].ToString();
            if (sRot == string.Empty) return;
            try
            {
                rotationMode = (int)row["Rotation"];
            }
            catch
            {
            }
            int flipMode = 2;
            string sFlip = row["Flip"].ToString();
            if (sFlip == string.Empty) return;
            try
            {
                flipMode = (int)row["Flip"];
            }
            catch
            {
            }

            var frm = new frmImage(row["Filepath"].ToString(), true, rotationMode, flipMode);
            frm.Show(this);
        }

        /// <summary>
        /// The components container owns the tooltip and the context menu, so disposing it releases
        /// them before the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and connects the events. Several handler names do not match their
        /// controls: toolStripBtnStart and batchStartMenuItem call button1_Click,
        /// importListMenuItem calls button1_Click_1, importTextListMenuItem calls button2_Click_1,
        /// importExcelMenuItem calls button3_Click, editChangeOutputFormatMenuItem calls
        /// button4_Click, fileExitMenuItem calls button2_Click, and the two picture boxes call
        /// pictureBox1_Click and pictureBox2_Click. The columns named literally here are the ones
        /// the handlers look up by name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBatchRotate));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.toolTip1 = new ToolTip(this.components);
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.editOpenToolStripMenuItem = new ToolStripMenuItem();
            this.editOpenFolderToolStripMenuItem = new ToolStripMenuItem();
            this.editCopyFilepathToolStripMenuItem = new ToolStripMenuItem();
            this.editShowVideoInfoToolStripMenuItem = new ToolStripMenuItem();
            this.openFileDialog1 = new OpenFileDialog();
            this.saveFileDialog1 = new SaveFileDialog();
            this.labelRotFlipImageText = new Label();
            this.pbFlipRotImage = new PictureBox();
            this.labelClickImageText = new Label();
            this.pbImage = new PictureBox();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.gridviewEntries = new DataGridView();
            this.colFilepath = new DataGridViewTextBoxColumn();
            this.colSelect = new DataGridViewButtonColumn();
            this.colRotation = new DataGridViewComboBoxColumn();
            this.colFlip = new DataGridViewComboBoxColumn();
            this.colOutputPath = new DataGridViewTextBoxColumn();
            this.colSelectOut = new DataGridViewButtonColumn();
            this.colOutFormat = new DataGridViewButtonColumn();
            this.toolStrip1 = new ToolStrip();
            this.toolStripBtnNew = new ToolStripButton();
            this.toolStripBtnDel = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripBtnStart = new ToolStripButton();
            this.menuStrip1 = new MenuStrip();
            this.fileMenu = new ToolStripMenuItem();
            this.fileExitMenuItem = new ToolStripMenuItem();
            this.editMenu = new ToolStripMenuItem();
            this.editAddMenuItem = new ToolStripMenuItem();
            this.editDeleteMenuItem = new ToolStripMenuItem();
            this.editClearListMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.editSelectAllMenuItem = new ToolStripMenuItem();
            this.editSelectNoneMenuItem = new ToolStripMenuItem();
            this.editInvertSelectionMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.editChangeOutputFormatMenuItem = new ToolStripMenuItem();
            this.importMenu = new ToolStripMenuItem();
            this.importListMenuItem = new ToolStripMenuItem();
            this.importTextListMenuItem = new ToolStripMenuItem();
            this.importExcelMenuItem = new ToolStripMenuItem();
            this.batchMenu = new ToolStripMenuItem();
            this.batchStartMenuItem = new ToolStripMenuItem();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFlipRotImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridviewEntries)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.editOpenToolStripMenuItem,
            this.editOpenFolderToolStripMenuItem,
            this.editCopyFilepathToolStripMenuItem,
            this.editShowVideoInfoToolStripMenuItem});
            this.contextMenuStrip1.Name = StringTable.Get(15202);
            resources.ApplyResources(this.contextMenuStrip1, StringTable.Get(15202));
            // 
            // editOpenToolStripMenuItem
            // 
            this.editOpenToolStripMenuItem.Image = ImageResources.flash;
            this.editOpenToolStripMenuItem.Name = StringTable.Get(13636);
            resources.ApplyResources(this.editOpenToolStripMenuItem, StringTable.Get(13636));
            this.editOpenToolStripMenuItem.Click += new EventHandler(this.flashToolStripMenuItem_Click);
            // 
            // editOpenFolderToolStripMenuItem
            // 
            this.editOpenFolderToolStripMenuItem.Image = ImageResources.folder;
            this.editOpenFolderToolStripMenuItem.Name = StringTable.Get(13679);
            resources.ApplyResources(this.editOpenFolderToolStripMenuItem, StringTable.Get(13679));
            this.editOpenFolderToolStripMenuItem.Click += new EventHandler(this.folderToolStripMenuItem_Click);
            // 
            // editCopyFilepathToolStripMenuItem
            // 
            this.editCopyFilepathToolStripMenuItem.Image = ImageResources.copy;
            this.editCopyFilepathToolStripMenuItem.Name = StringTable.Get(13728);
            resources.ApplyResources(this.editCopyFilepathToolStripMenuItem, StringTable.Get(13728));
            this.editCopyFilepathToolStripMenuItem.Click += new EventHandler(this.copyFilepathToolStripMenuItem_Click);
            // 
            // editShowVideoInfoToolStripMenuItem
            // 
            this.editShowVideoInfoToolStripMenuItem.Image = ImageResources.information;
            this.editShowVideoInfoToolStripMenuItem.Name = StringTable.Get(13787);
            resources.ApplyResources(this.editShowVideoInfoToolStripMenuItem, StringTable.Get(13787));
            this.editShowVideoInfoToolStripMenuItem.Click += new EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = StringTable.Get(15217);
            // 
            // labelRotFlipImageText
            // 
            resources.ApplyResources(this.labelRotFlipImageText, StringTable.Get(13239));
            this.labelRotFlipImageText.BackColor = Color.Transparent;
            this.labelRotFlipImageText.ForeColor = Color.DarkBlue;
            this.labelRotFlipImageText.Name = StringTable.Get(13239);
            // 
            // pbFlipRotImage
            // 
            resources.ApplyResources(this.pbFlipRotImage, StringTable.Get(15248));
            this.pbFlipRotImage.BackColor = Color.FromArgb(230, 230, 230);
            this.pbFlipRotImage.BorderStyle = BorderStyle.FixedSingle;
            this.pbFlipRotImage.Name = StringTable.Get(15248);
            this.pbFlipRotImage.TabStop = false;
            this.pbFlipRotImage.Click += new EventHandler(this.pictureBox2_Click);
            // 
            // labelClickImageText
            // 
            resources.ApplyResources(this.labelClickImageText, StringTable.Get(15273));
            this.labelClickImageText.BackColor = Color.Transparent;
            this.labelClickImageText.ForeColor = Color.DarkBlue;
            this.labelClickImageText.Name = StringTable.Get(15273);
            // 
            // pbImage
            // 
            resources.ApplyResources(this.pbImage, StringTable.Get(15296));
            this.pbImage.BackColor = Color.FromArgb(230, 230, 230);
            this.pbImage.BorderStyle = BorderStyle.FixedSingle;
            this.pbImage.Name = StringTable.Get(15296);
            this.pbImage.TabStop = false;
            this.pbImage.Click += new EventHandler(this.pictureBox1_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel1});
            resources.ApplyResources(this.statusStrip1, StringTable.Get(15319));
            this.statusStrip1.Name = StringTable.Get(15319);
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(this.toolStripStatusLabel1, StringTable.Get(15344));
            this.toolStripStatusLabel1.ForeColor = Color.DimGray;
            this.toolStripStatusLabel1.Name = StringTable.Get(15344);
            this.toolStripStatusLabel1.Spring = true;
            // 
            // gridviewEntries
            // 
            this.gridviewEntries.AllowDrop = true;
            resources.ApplyResources(this.gridviewEntries, StringTable.Get(15363));
            this.gridviewEntries.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.gridviewEntries.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.gridviewEntries.BackgroundColor = Color.DimGray;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font(StringTable.Get(15386), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle1.ForeColor = Color.DimGray;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gridviewEntries.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridviewEntries.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridviewEntries.Columns.AddRange(new DataGridViewColumn[] {
            this.colFilepath,
            this.colSelect,
            this.colRotation,
            this.colFlip,
            this.colOutputPath,
            this.colSelectOut,
            this.colOutFormat});
            this.gridviewEntries.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font(StringTable.Get(15386), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(161)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.gridviewEntries.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridviewEntries.EditMode = DataGridViewEditMode.EditOnEnter;
            this.gridviewEntries.Name = StringTable.Get(15363);
            this.gridviewEntries.CellClick += new DataGridViewCellEventHandler(this.gridviewEntries_CellClick);
            this.gridviewEntries.CellContentClick += new DataGridViewCellEventHandler(this.gridviewEntries_CellContentClick);
            this.gridviewEntries.CellFormatting += new DataGridViewCellFormattingEventHandler(this.gridviewEntries_CellFormatting);
            this.gridviewEntries.CellValueChanged += new DataGridViewCellEventHandler(this.gridviewEntries_CellValueChanged);
            this.gridviewEntries.CurrentCellChanged += new EventHandler(this.gridviewEntries_CurrentCellChanged);
            this.gridviewEntries.CurrentCellDirtyStateChanged += new EventHandler(this.gridviewEntries_CurrentCellDirtyStateChanged);
            this.gridviewEntries.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.gridviewEntries_EditingControlShowing);
            this.gridviewEntries.RowEnter += new DataGridViewCellEventHandler(this.gridviewEntries_RowEnter);
            this.gridviewEntries.RowsAdded += new DataGridViewRowsAddedEventHandler(this.gridviewEntries_RowsAdded);
            this.gridviewEntries.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.gridviewEntries_RowsRemoved);
            this.gridviewEntries.DragDrop += new DragEventHandler(this.gridviewEntries_DragDrop);
            this.gridviewEntries.DragEnter += new DragEventHandler(this.gridviewEntries_DragEnter);
            this.gridviewEntries.DragOver += new DragEventHandler(this.gridviewEntries_DragOver);
            // 
            // colFilepath
            // 
            this.colFilepath.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.colFilepath, "colFilepath");
            this.colFilepath.Name = "colFilepath";
            // 
            // colSelect
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = StringTable.Get(15427);
            this.colSelect.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.colSelect, StringTable.Get(15440));
            this.colSelect.Name = StringTable.Get(15440);
            this.colSelect.ReadOnly = true;
            // 
            // colRotation
            // 
            this.colRotation.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.colRotation, "colRotation");
            this.colRotation.Name = "colRotation";
            // 
            // colFlip
            // 
            resources.ApplyResources(this.colFlip, "colFlip");
            this.colFlip.Name = "colFlip";
            // 
            // colOutputPath
            // 
            resources.ApplyResources(this.colOutputPath, "colOutputPath");
            this.colOutputPath.Name = "colOutputPath";
            // 
            // colSelectOut
            // 
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = StringTable.Get(15427);
            this.colSelectOut.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.colSelectOut, StringTable.Get(15479));
            this.colSelectOut.Name = StringTable.Get(15479);
            this.colSelectOut.ReadOnly = true;
            // 
            // colOutFormat
            // 
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.NullValue = StringTable.Get(15520);
            this.colOutFormat.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.colOutFormat, StringTable.Get(15527));
            this.colOutFormat.Name = StringTable.Get(15527);
            this.colOutFormat.ReadOnly = true;
            this.colOutFormat.Text = StringTable.Get(15520);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, StringTable.Get(15558));
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripBtnNew,
            this.toolStripBtnDel,
            this.toolStripSeparator3,
            this.toolStripBtnStart});
            this.toolStrip1.Name = StringTable.Get(15558);
            // 
            // toolStripBtnNew
            // 
            resources.ApplyResources(this.toolStripBtnNew, StringTable.Get(15569));
            this.toolStripBtnNew.Image = ImageResources.add1;
            this.toolStripBtnNew.Name = StringTable.Get(15569);
            this.toolStripBtnNew.Click += new EventHandler(this.editAddMenuItem_Click);
            // 
            // toolStripBtnDel
            // 
            resources.ApplyResources(this.toolStripBtnDel, StringTable.Get(15582));
            this.toolStripBtnDel.Image = ImageResources.delete1;
            this.toolStripBtnDel.Name = StringTable.Get(15582);
            this.toolStripBtnDel.Click += new EventHandler(this.editDeleteMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = StringTable.Get(15601);
            resources.ApplyResources(this.toolStripSeparator3, StringTable.Get(15601));
            // 
            // toolStripBtnStart
            // 
            resources.ApplyResources(this.toolStripBtnStart, StringTable.Get(15640));
            this.toolStripBtnStart.ForeColor = Color.DarkBlue;
            this.toolStripBtnStart.Image = ImageResources.flash1;
            this.toolStripBtnStart.Name = StringTable.Get(15640);
            this.toolStripBtnStart.Click += new EventHandler(this.button1_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileMenu,
            this.editMenu,
            this.importMenu,
            this.batchMenu});
            resources.ApplyResources(this.menuStrip1, StringTable.Get(15671));
            this.menuStrip1.Name = StringTable.Get(15671);
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.fileExitMenuItem});
            this.fileMenu.Name = StringTable.Get(15692);
            resources.ApplyResources(this.fileMenu, StringTable.Get(15692));
            // 
            // fileExitMenuItem
            // 
            this.fileExitMenuItem.Image = ImageResources.exit;
            this.fileExitMenuItem.Name = StringTable.Get(15735);
            resources.ApplyResources(this.fileExitMenuItem, StringTable.Get(15735));
            this.fileExitMenuItem.Click += new EventHandler(this.button2_Click);
            // 
            // editMenu
            // 
            this.editMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.editAddMenuItem,
            this.editDeleteMenuItem,
            this.editClearListMenuItem,
            this.toolStripSeparator1,
            this.editSelectAllMenuItem,
            this.editSelectNoneMenuItem,
            this.editInvertSelectionMenuItem,
            this.toolStripSeparator2,
            this.editChangeOutputFormatMenuItem});
            this.editMenu.Name = StringTable.Get(15780);
            resources.ApplyResources(this.editMenu, StringTable.Get(15780));
            // 
            // editAddMenuItem
            // 
            this.editAddMenuItem.Image = ImageResources.add;
            this.editAddMenuItem.Name = StringTable.Get(15823);
            resources.ApplyResources(this.editAddMenuItem, StringTable.Get(15823));
            this.editAddMenuItem.Click += new EventHandler(this.editAddMenuItem_Click);
            // 
            // editDeleteMenuItem
            // 
            this.editDeleteMenuItem.Image = ImageResources.delete;
            this.editDeleteMenuItem.Name = StringTable.Get(15864);
            resources.ApplyResources(this.editDeleteMenuItem, StringTable.Get(15864));
            this.editDeleteMenuItem.Click += new EventHandler(this.editDeleteMenuItem_Click);
            // 
            // editClearListMenuItem
            // 
            this.editClearListMenuItem.Image = ImageResources.brush2;
            this.editClearListMenuItem.Name = StringTable.Get(15911);
            resources.ApplyResources(this.editClearListMenuItem, StringTable.Get(15911));
            this.editClearListMenuItem.Click += new EventHandler(this.fileNewMenuItemClearAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = StringTable.Get(15956);
            resources.ApplyResources(this.toolStripSeparator1, StringTable.Get(15956));
            // 
            // editSelectAllMenuItem
            // 
            this.editSelectAllMenuItem.Name = StringTable.Get(15993);
            resources.ApplyResources(this.editSelectAllMenuItem, StringTable.Get(15993));
            this.editSelectAllMenuItem.Click += new EventHandler(this.toolStripBtnSelectAll_Click);
            // 
            // editSelectNoneMenuItem
            // 
            this.editSelectNoneMenuItem.Name = StringTable.Get(16046);
            resources.ApplyResources(this.editSelectNoneMenuItem, StringTable.Get(16046));
            this.editSelectNoneMenuItem.Click += new EventHandler(this.toolStripBtnSelectNone_Click);
            // 
            // editInvertSelectionMenuItem
            // 
            this.editInvertSelectionMenuItem.Name = StringTable.Get(16103);
            resources.ApplyResources(this.editInvertSelectionMenuItem, StringTable.Get(16103));
            this.editInvertSelectionMenuItem.Click += new EventHandler(this.toolStripBtnInvertSelection_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = StringTable.Get(16168);
            resources.ApplyResources(this.toolStripSeparator2, StringTable.Get(16168));
            // 
            // editChangeOutputFormatMenuItem
            // 
            this.editChangeOutputFormatMenuItem.Name = StringTable.Get(16205);
            resources.ApplyResources(this.editChangeOutputFormatMenuItem, StringTable.Get(16205));
            this.editChangeOutputFormatMenuItem.Click += new EventHandler(this.button4_Click);
            // 
            // importMenu
            // 
            this.importMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.importListMenuItem,
            this.importTextListMenuItem,
            this.importExcelMenuItem});
            this.importMenu.Name = StringTable.Get(16300);
            resources.ApplyResources(this.importMenu, StringTable.Get(16300));
            // 
            // importListMenuItem
            // 
            this.importListMenuItem.Name = StringTable.Get(16347);
            resources.ApplyResources(this.importListMenuItem, StringTable.Get(16347));
            this.importListMenuItem.Click += new EventHandler(this.button1_Click_1);
            // 
            // importTextListMenuItem
            // 
            this.importTextListMenuItem.Name = StringTable.Get(16418);
            resources.ApplyResources(this.importTextListMenuItem, StringTable.Get(16418));
            this.importTextListMenuItem.Click += new EventHandler(this.button2_Click_1);
            // 
            // importExcelMenuItem
            // 
            this.importExcelMenuItem.Name = StringTable.Get(16499);
            resources.ApplyResources(this.importExcelMenuItem, StringTable.Get(16499));
            this.importExcelMenuItem.Click += new EventHandler(this.button3_Click);
            // 
            // batchMenu
            // 
            this.batchMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this.batchStartMenuItem});
            this.batchMenu.Name = StringTable.Get(16584);
            resources.ApplyResources(this.batchMenu, StringTable.Get(16584));
            // 
            // batchStartMenuItem
            // 
            this.batchStartMenuItem.Image = ImageResources.flash;
            this.batchStartMenuItem.Name = StringTable.Get(16637);
            resources.ApplyResources(this.batchStartMenuItem, StringTable.Get(16637));
            this.batchStartMenuItem.Click += new EventHandler(this.button1_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, StringTable.Get(16704));
            this.dataGridViewTextBoxColumn1.Name = StringTable.Get(16704);
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, StringTable.Get(16757));
            this.dataGridViewTextBoxColumn2.Name = StringTable.Get(16757);
            // 
            // frmBatchRotate
            // 
            resources.ApplyResources(this, StringTable.Get(13519));
            this.Controls.Add(this.labelRotFlipImageText);
            this.Controls.Add(this.pbFlipRotImage);
            this.Controls.Add(this.labelClickImageText);
            this.Controls.Add(this.pbImage);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.gridviewEntries);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Name = StringTable.Get(16810);
            this.Load += new EventHandler(this.frmBatchRotate_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbFlipRotImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridviewEntries)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
