using System;
using System.Windows.Forms;

namespace VideoRotatorAndFlipper
{
    /// <summary>
    /// A grid column of times: each cell shows its text and is edited with a TimeUpDownControl
    /// ("HH:MM:SS.mmm" with up/down arrows).
    /// </summary>
    public class DataGridViewTimeUpDownColumn : DataGridViewColumn
    {
        public DataGridViewTimeUpDownColumn() : base(new DataGridViewTimeUpDownCell())
        {
        }

        /// <summary>
        /// A width below MinimumWidth gives MinimumWidth, as .NET Framework's columns do (Mono's
        /// throw).
        /// </summary>
        public new int Width
        {
            get { return base.Width; }
            set { base.Width = Math.Max(value, MinimumWidth); }
        }
    }

    public class DataGridViewTimeUpDownCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(DataGridViewTimeUpDownEditingControl); }
        }

        public override Type ValueType
        {
            get { return typeof(string); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Mono's text box cell puts a text box of its own in as the editing control, so the text
            // box cell's part runs on .NET Framework only.
            if (Type.GetType("Mono.Runtime") == null)
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            ((DataGridViewTimeUpDownEditingControl)DataGridView.EditingControl).EditingControlFormattedValue = initialFormattedValue;
        }
    }

    /// <summary>
    /// An empty cell is edited from 00:00:00.000 and stays empty unless the time is changed (Mono's
    /// grid writes the editor's value back even when nothing was changed).
    /// </summary>
    public class DataGridViewTimeUpDownEditingControl : TimeUpDownControl, IDataGridViewEditingControl
    {
        private bool settingValue;
        private object initialValue;

        public DataGridViewTimeUpDownEditingControl()
        {
            txtBox.TextChanged += delegate
            {
                if (settingValue || EditingControlDataGridView == null) return;
                EditingControlValueChanged = true;
                EditingControlDataGridView.NotifyCurrentCellDirty(true);
            };
        }

        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }

        public object EditingControlFormattedValue
        {
            get { return GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting); }
            set
            {
                initialValue = value;
                EditingControlValueChanged = false;
                settingValue = true;
                Text = string.IsNullOrEmpty(value as string) ? MsecsToString(0) : (string)value;
                settingValue = false;
            }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursor; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        /// <summary>
        /// A time is written back as "HH:MM:SS.mmm" ("1:5" gives "00:01:05.000"); other text as
        /// it was typed.
        /// </summary>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            if (!EditingControlValueChanged) return initialValue;
            try
            {
                return MsecsToString(StringToMsecs(Text));
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                return Text;
            }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                    return true;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            txtBox.Focus();
            if (selectAll) txtBox.SelectAll();
        }
    }
}
