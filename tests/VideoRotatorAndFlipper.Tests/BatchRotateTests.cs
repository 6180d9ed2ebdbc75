using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using App.Localization;
using Xunit;

namespace VideoRotatorAndFlipper.Tests
{
    /// <summary>
    /// Drives the batch window: its dialogs are modal, so what is to be done in them is queued
    /// first and a timer does it once the dialog shows.
    /// </summary>
    internal static class Batch
    {
        private static readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> pending = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        private static readonly Timer timer = new Timer { Interval = 50 };
        public static readonly List<string> Messages = new List<string>();

        static Batch()
        {
            timer.Tick += delegate
            {
                // One a tick, for the newest form first (a window shows while its Load still waits
                // on a dialog). Run after the tick: what it does may open dialogs, and Mono does not
                // tick a timer again while its tick runs.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).Reverse().ToList())
                {
                    int n = pending.FindIndex(h => h.Key(form));
                    if (n < 0) continue;
                    Action<Form> action = pending[n].Value;
                    pending.RemoveAt(n);
                    form.BeginInvoke((MethodInvoker)(() => action(form)));
                    return;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Once a form of type T shows, runs the action on it (once).
        /// </summary>
        public static void When<T>(Action<T> action) where T : Form
        {
            pending.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => action((T)f)));
        }

        /// <summary>
        /// Answers the next message box, noting its text (Mono's message box keeps it in
        /// msgbox_text).
        /// </summary>
        public static void AnswerMessage()
        {
            pending.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => MessageText(f) != null, f =>
            {
                Messages.Add(MessageText(f));
                f.Close();
            }));
        }

        private static string MessageText(Form form)
        {
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text == null ? null : (string)text.GetValue(form);
        }

        /// <summary>
        /// Opens the batch window on its own, taking the output format dialog's default.
        /// </summary>
        public static frmBatchRotate Open()
        {
            TestApp.Init();
            When<frmOutputFormat>(f => f.DialogResult = DialogResult.OK);
            var form = new frmBatchRotate();
            form.Show();
            TestApp.Pump();
            return form;
        }

        public static DataGridView Grid(Form form)
        {
            return (DataGridView)form.Controls[StringTable.Get(15363)];
        }

        public static DataTable Table(Form form)
        {
            return (DataTable)Grid(form).DataSource;
        }

        public static PictureBox Picture(Form form, int id)
        {
            return (PictureBox)form.Controls[StringTable.Get(id)];
        }

        /// <summary>
        /// A menu item by the ids of its menu and its own.
        /// </summary>
        public static ToolStripItem MenuItem(Form form, int menu, int item)
        {
            var strip = (MenuStrip)form.Controls[StringTable.Get(15671)];
            return ((ToolStripMenuItem)strip.Items[StringTable.Get(menu)]).DropDownItems[StringTable.Get(item)];
        }

        /// <summary>
        /// Whether two pictures of the same frame, at any sizes, have about the same colour at a
        /// point given as fractions of their width and height.
        /// </summary>
        public static bool Alike(Bitmap a, Bitmap b, PointF at)
        {
            Color p = a.GetPixel((int)(at.X * a.Width), (int)(at.Y * a.Height));
            Color q = b.GetPixel((int)(at.X * b.Width), (int)(at.Y * b.Height));
            return Math.Abs(p.R - q.R) + Math.Abs(p.G - q.G) + Math.Abs(p.B - q.B) < 90;
        }

        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Adds a row with Edit > Add and gives it a file.
        /// </summary>
        public static DataRow AddRow(Form form, string file)
        {
            MenuItem(form, 15780, 15823).PerformClick();
            DataTable table = Table(form);
            DataRow row = table.Rows[table.Rows.Count - 1];
            row["Filepath"] = file;
            return row;
        }

        /// <summary>
        /// A small .xlsx: one sheet whose rows hold the given cells; a TimeSpan is written as a
        /// time cell (a number of days with a time format), anything else as text.
        /// </summary>
        public static void WriteXlsx(string path, params object[][] rows)
        {
            var sheet = new StringBuilder("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            for (int r = 0; r < rows.Length; r++)
            {
                sheet.Append("<row r=\"" + (r + 1) + "\">");
                for (int c = 0; c < rows[r].Length; c++)
                {
                    string cell = (char)('A' + c) + (r + 1).ToString();
                    if (rows[r][c] is TimeSpan)
                        sheet.Append("<c r=\"" + cell + "\" s=\"1\"><v>" + ((TimeSpan)rows[r][c]).TotalDays.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</v></c>");
                    else
                        sheet.Append("<c r=\"" + cell + "\" t=\"inlineStr\"><is><t>" + System.Security.SecurityElement.Escape(rows[r][c].ToString()) + "</t></is></c>");
                }
                sheet.Append("</row>");
            }
            sheet.Append("</sheetData></worksheet>");

            const string ns = "http://schemas.openxmlformats.org/";
            var parts = new Dictionary<string, string>
            {
                ["[Content_Types].xml"] = "<Types xmlns=\"" + ns + "package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>" +
                    "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>" +
                    "<Override PartName=\"/xl/styles.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml\"/></Types>",
                ["_rels/.rels"] = "<Relationships xmlns=\"" + ns + "package/2006/relationships\"><Relationship Id=\"r1\" Type=\"" + ns + "officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
                ["xl/workbook.xml"] = "<workbook xmlns=\"" + ns + "spreadsheetml/2006/main\" xmlns:r=\"" + ns + "officeDocument/2006/relationships\"><sheets><sheet name=\"List\" sheetId=\"1\" r:id=\"r1\"/></sheets></workbook>",
                ["xl/_rels/workbook.xml.rels"] = "<Relationships xmlns=\"" + ns + "package/2006/relationships\"><Relationship Id=\"r1\" Type=\"" + ns + "officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/>" +
                    "<Relationship Id=\"r2\" Type=\"" + ns + "officeDocument/2006/relationships/styles\" Target=\"styles.xml\"/></Relationships>",
                ["xl/styles.xml"] = "<styleSheet xmlns=\"" + ns + "spreadsheetml/2006/main\"><cellXfs count=\"2\"><xf numFmtId=\"0\"/><xf numFmtId=\"21\" applyNumberFormat=\"1\"/></cellXfs></styleSheet>",
                ["xl/worksheets/sheet1.xml"] = sheet.ToString(),
            };
            File.Delete(path);
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                foreach (var part in parts)
                {
                    using (var writer = new StreamWriter(zip.CreateEntry(part.Key).Open()))
                        writer.Write(part.Value);
                }
            }
        }
    }

    public class BatchRotateTests
    {
        /// <summary>
        /// The window as the main window's toolbar opens it: an Excel list fills the rows, the
        /// right preview shows each row turned and flipped and follows the rotation combo, the
        /// start cell takes a typed time, a click on the preview shows it large, rows are deleted
        /// and cleared, and File > Exit closes it.
        /// </summary>
        [Fact]
        public void BatchWindowFromMainImportsPreviewsEditsAndClearsRows()
        {
            string clipA = TestApp.MakeClip("batch-a.mp4");
            string clipB = TestApp.MakeClip("batch-b.mp4");
            string list = Path.Combine(TestApp.Home, "batch-list.xlsx");
            Batch.WriteXlsx(list, new object[] { "batch-a.mp4", "1", "2" }, new object[] { "batch-b.mp4", "3", "1" });
            Exception failure = null;
            int rowsShown = -1;
            frmMain main = OpenVideoTests.StartWith(clipA);
            try
            {
                Batch.When<frmOutputFormat>(f => f.DialogResult = DialogResult.OK);
                Batch.When<frmBatchRotate>(form =>
                {
                    try
                    {
                        DataGridView grid = Batch.Grid(form);
                        PictureBox turned = Batch.Picture(form, 15248);
                        Batch.When<frmImportExcel>(f => { f.txtFilepath.Text = list; f.btnOK.PerformClick(); });
                        Batch.MenuItem(form, 16300, 16499).PerformClick();
                        rowsShown = grid.Rows.Count;
                        Assert.Equal(clipA, grid.Rows[0].Cells["colFilepath"].Value);

                        // Row 0 is turned left: the frame stands upright.
                        grid.CurrentCell = grid.Rows[1].Cells["colFilepath"];
                        grid.CurrentCell = grid.Rows[0].Cells["colFilepath"];
                        TestApp.Pump();
                        Size frame = Batch.Picture(form, 15296).Image.Size;
                        Assert.Equal(new Size(frame.Height, frame.Width), turned.Image.Size);

                        // Row 1 is only flipped until its combo turns it by 180 degrees: the
                        // flipped frame turned 180 is the frame flipped the other way.
                        grid.CurrentCell = grid.Rows[1].Cells["colRotation"];
                        TestApp.Pump();
                        var original = (Bitmap)Batch.Picture(form, 15296).Image;
                        Assert.Equal(original.GetPixel(5, 5), ((Bitmap)turned.Image).GetPixel(frame.Width - 6, 5));
                        ((ComboBox)grid.EditingControl).SelectedIndex = 2;
                        TestApp.Pump();
                        Assert.Equal(2, Batch.Table(form).Rows[1]["Rotation"]);
                        Assert.Equal(original.GetPixel(5, 5), ((Bitmap)turned.Image).GetPixel(5, frame.Height - 6));

                        // A time typed in; passing through the end cell leaves it empty.
                        grid.CurrentCell = grid.Rows[1].Cells["colStart"];
                        TestApp.Pump();
                        ((TimeUpDownControl)grid.EditingControl).txtBox.Text = "1:2.5";
                        grid.CurrentCell = grid.Rows[1].Cells["colEnd"];
                        TestApp.Pump();
                        grid.CurrentCell = grid.Rows[1].Cells["colFilepath"];
                        TestApp.Pump();
                        Assert.Equal("00:01:02.500", Batch.Table(form).Rows[1]["StartTime"]);
                        Assert.Equal("", Batch.Table(form).Rows[1]["EndTime"].ToString());

                        // Large, at the video's size, turned and flipped as the preview is.
                        Batch.Click(turned);
                        TestApp.Pump();
                        frmImage large = Application.OpenForms.OfType<frmImage>().Single();
                        Assert.Equal(new Size(320, 240), large.pbImage.Image.Size);
                        foreach (var at in new[] { new PointF(0.2f, 0.3f), new PointF(0.8f, 0.3f), new PointF(0.3f, 0.8f), new PointF(0.7f, 0.8f) })
                            Assert.True(Batch.Alike((Bitmap)large.pbImage.Image, (Bitmap)turned.Image, at), at.ToString());
                        large.Close();

                        grid.ClearSelection();
                        grid.Rows[0].Selected = true;
                        Batch.MenuItem(form, 15780, 15864).PerformClick();
                        Assert.Equal(clipB, Batch.Table(form).Rows.Cast<DataRow>().Single()["Filepath"]);
                        Batch.MenuItem(form, 15780, 15911).PerformClick();
                        Assert.Equal(0, grid.Rows.Count);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    Batch.MenuItem(form, 15692, 15735).PerformClick();
                });
                OpenVideoTests.Field<ToolStripButton>(main, "tsbBatchRotate").PerformClick();
            }
            finally
            {
                AppInfo.Args = new string[0];
                main.Close();
                main.Dispose();
            }
            if (failure != null) throw new Exception("in the batch window", failure);
            Assert.Equal(2, rowsShown);
        }

        /// <summary>
        /// Start converts each row as it says, one job after another, with a total bar long
        /// enough for all of them, and lists them in the result window.
        /// </summary>
        [Fact]
        public void StartConvertsEachRowTurnedAndFlippedAsItSays()
        {
            string left = TestApp.MakeClip("batch-start0.mp4", 1);
            string flipped = TestApp.MakeClip("batch-start1.mp4", 1);
            foreach (string clip in new[] { left, flipped }) File.Delete(clip.Replace(".mp4", "_rotated.mp4"));
            List<string> succeeded = new List<string>(), failed = new List<string>();
            int totalMaximum = -1;
            frmMain main = ConvertTests.OpenForConvert(left);
            OpenVideoTests.Field<ToolStripMenuItem>(main, "helpAboutMenuItem").Checked = true;
            try
            {
                Batch.When<frmOutputFormat>(f => ConvertTests.ChooseFormat(f, 1));
                Batch.When<frmBatchRotate>(form =>
                {
                    Batch.AddRow(form, left)["Rotation"] = 1;
                    Batch.AddRow(form, flipped)["Flip"] = 0;
                    Batch.When<frmProgress>(f => totalMaximum = f.pbarTotal.Maximum);
                    Batch.When<frmBatchResult>(f =>
                    {
                        succeeded.AddRange(f.tvSuccess.Nodes.Cast<TreeNode>().Select(n => n.Text));
                        foreach (TreeNode n in f.tvFailed.Nodes)
                            failed.Add(n.Text + ": " + string.Join(" ", n.Nodes.Cast<TreeNode>().Select(c => c.Text)));
                        f.Close();
                    });
                    ((ToolStrip)form.Controls[StringTable.Get(15558)]).Items[StringTable.Get(15640)].PerformClick();
                    Batch.MenuItem(form, 15692, 15735).PerformClick();
                });
                OpenVideoTests.Field<ToolStripButton>(main, "tsbBatchRotate").PerformClick();
            }
            finally
            {
                main.Close();
                main.Dispose();
            }

            Assert.Empty(failed);
            Assert.Equal(new[] { left.Replace(".mp4", "_rotated.mp4"), flipped.Replace(".mp4", "_rotated.mp4") }, succeeded.ToArray());
            Assert.True(totalMaximum >= 2000, totalMaximum.ToString());
            Bitmap turned = ConvertTests.Frame(left, 0.5);
            turned.RotateFlip(RotateFlipType.Rotate270FlipNone);
            Assert.True(ConvertTests.Difference(turned, ConvertTests.Frame(succeeded[0], 0.5)) < 12);
            // Flipped on a copy: libgdiplus leaves a flip of a bitmap as first made undone.
            var upsideDown = (Bitmap)ConvertTests.Frame(flipped, 0.5).Clone();
            upsideDown.RotateFlip(RotateFlipType.RotateNoneFlipY);
            Assert.True(ConvertTests.Difference(upsideDown, ConvertTests.Frame(succeeded[1], 0.5)) < 12);
        }

        [Fact]
        public void PartToRotationAndFlipModeTakeNumbersAsTheyAreAndOtherTextAsNone()
        {
            Batch.Open().Dispose();
            Assert.Equal(1, frmBatchRotate.PartToRotation("1"));
            Assert.Equal(7, frmBatchRotate.PartToRotation("7"));
            Assert.Equal(3, frmBatchRotate.PartToRotation("left"));
            Assert.Equal(0, frmBatchRotate.PartToFlipMode("0"));
            Assert.Equal(2, frmBatchRotate.PartToFlipMode("x"));
            // The imports' catch keeps the row's default for a missing part.
            Assert.Throws<NullReferenceException>(() => frmBatchRotate.PartToRotation(null));
        }

        [Theory]
        [InlineData("\"/v/a,b.mp4\",1,0", new[] { "/v/a,b.mp4", "1", "0" })]
        [InlineData("a,,b", new[] { "a", "", "b" })]
        [InlineData("a,b,", new[] { "a", "b" })]
        [InlineData("", new string[0])]
        public void SplitCsvLineSplitsOnCommasOutsideQuotes(string line, string[] parts)
        {
            using (var form = new frmBatchRotate())
            {
                MethodInfo split = typeof(frmBatchRotate).GetMethod("SplitCsvLine", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Equal(parts, (List<string>)split.Invoke(form, new object[] { line }));
            }
        }

        /// <summary>
        /// Columns as the text lists have them; paths are taken from the list's folder, a time
        /// cell gives HH:MM:SS.mmm, what is missing or unknown stays the row's default.
        /// </summary>
        [Fact]
        public void ExcelImportFillsRowsFromTheListsColumns()
        {
            string folder = Path.Combine(TestApp.Home, "excel");
            Directory.CreateDirectory(folder);
            string list = Path.Combine(folder, "list.xlsx");
            Batch.WriteXlsx(list,
                new object[] { "in/x.mp4", "1", "0", "out/x.mp4", "00:00:01.000", new TimeSpan(0, 0, 0, 2, 500) },
                new object[] { "/v/y.mp4", "left" });
            string notExcel = Path.Combine(folder, "list.txt");
            File.WriteAllText(notExcel, "in/x.mp4,1,0");
            frmBatchRotate form = Batch.Open();
            try
            {
                DataTable table = Batch.Table(form);
                new frmImportExcel(true).ImportListExcelBatchJoinNew(list, Batch.Grid(form), table);

                Assert.Equal(2, table.Rows.Count);
                DataRow x = table.Rows[0], y = table.Rows[1];
                Assert.Equal(Path.Combine(folder, "in", "x.mp4"), x["Filepath"]);
                Assert.Equal(1, x["Rotation"]);
                Assert.Equal(0, x["Flip"]);
                Assert.Equal(Path.Combine(folder, "out", "x.mp4"), x["OuputFilepath"]);
                Assert.Equal(x["OuputFilepath"], Batch.Grid(form).Rows[0].Cells["colOutputPath"].Value);
                Assert.Equal("00:00:01.000", x["StartTime"]);
                Assert.Equal("00:00:02.500", x["EndTime"]);
                Assert.Same(form.DefaultOutputFormatResult, x["OutputFormat"]);
                Assert.Equal("/v/y.mp4", y["Filepath"]);
                Assert.Equal(3, y["Rotation"]);
                Assert.Equal(2, y["Flip"]);
                Assert.True(Convert.IsDBNull(y["OuputFilepath"]) && Convert.IsDBNull(y["StartTime"]));

                Batch.Messages.Clear();
                Batch.AnswerMessage();
                new frmImportExcel(true).ImportListExcelBatchJoinNew(notExcel, Batch.Grid(form), table);
                Assert.StartsWith("Could not read the Excel list: " + notExcel, Batch.Messages.Single());
                Assert.Equal(2, table.Rows.Count);
            }
            finally
            {
                form.Close();
                form.Dispose();
            }
        }

        /// <summary>
        /// Start checks the rows in order, skips one with no file, and stops at the first it
        /// cannot convert with the reason and that row's cell made current.
        /// </summary>
        [Fact]
        public void StartStopsAtTheFirstRowThatCannotBeConverted()
        {
            string clip = TestApp.MakeClip("batch-a.mp4");
            string missing = Path.Combine(TestApp.Home, "missing.mp4");
            string notVideo = Path.Combine(TestApp.Home, "not-a-video.mp4");
            File.WriteAllText(notVideo, "text");
            frmBatchRotate form = Batch.Open();
            try
            {
                DataGridView grid = Batch.Grid(form);
                ToolStripItem start = ((ToolStrip)form.Controls[StringTable.Get(15558)]).Items[StringTable.Get(15640)];
                Batch.AddRow(form, "");
                Batch.AddRow(form, missing);
                Batch.Messages.Clear();

                Batch.AnswerMessage();
                start.PerformClick();
                Assert.Equal(StringTable.Get(14412) + ": " + missing, Batch.Messages.Last());
                Assert.Same(grid.Rows[1].Cells["colFilepath"], grid.CurrentCell);

                // Typed into the row's file cell, which the stop left current.
                grid.EditingControl.Text = notVideo;
                Batch.AnswerMessage();
                start.PerformClick();
                Assert.Equal(StringTable.Get(14523) + ": " + notVideo, Batch.Messages.Last());
                Assert.Same(grid.Rows[1].Cells["colFilepath"], grid.CurrentCell);

                grid.EditingControl.Text = clip;
                grid.CurrentCell = grid.Rows[1].Cells["colOutputPath"];
                grid.EditingControl.Text = "out/x.mp4";
                Batch.AnswerMessage();
                start.PerformClick();
                Assert.Equal(StringTable.Get(14611) + ": out/x.mp4", Batch.Messages.Last());
                Assert.Same(grid.Rows[1].Cells["colOutputPath"], grid.CurrentCell);
                Assert.Equal(3, Batch.Messages.Count);
            }
            finally
            {
                form.Close();
                form.Dispose();
            }
        }
    }
}
