using System.Windows.Forms;

namespace VideoRotatorAndFlipper
{
    public class DataGridViewTimeUpDownColumn : DataGridViewColumn
    {
        public DataGridViewTimeUpDownColumn() : base(new DataGridViewTextBoxCell())
        {
        }
    }
}
