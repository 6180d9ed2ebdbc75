using System.Data;
using System.Windows.Forms;

namespace VideoRotatorAndFlipper
{
    public class frmImportExcel : CustomForm
    {
        public TextBox txtFilepath = new TextBox();

        public frmImportExcel(bool forBatch) { }

        public void ImportListExcelBatchJoinNew(string excelFile, DataGridView grid, DataTable table) { }
    }
}
