/*
 * Gives a DataGridView an in-cell time editor: a DateTimePicker showing 24-hour hours and minutes
 * with spin buttons, which implements the grid's editing-control contract. The grid assigns the
 * owning grid and row index, applies the cell style, then reads the edited value back through the
 * formatted-value members. Every value change marks the control as changed and tells the grid the
 * current cell is dirty, so the grid commits the edit when the user leaves the cell.
 */
using System;
using System.Windows.Forms;
namespace TimeSystem.Control
{
    /// <summary>
    /// Time picker that edits a DataGridViewDateTimeCell: it shows hours and minutes with an
    /// up-down control and hands the picked DateTime back to the grid.
    /// </summary>
    public class DataGridViewDateTimeEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        private DataGridView dataGridView;
        private bool valueChanged;
        private int rowIndex;

        public DataGridViewDateTimeEditingControl()
        {
            // CustomFormat only takes effect once Format is Custom. "HH" gives 24-hour hours, so
            // 2:05 PM shows as 14:05.
            this.Format = DateTimePickerFormat.Custom;
            this.CustomFormat = "HH:mm";
            this.ShowUpDown = true;
        }

        public object EditingControlFormattedValue
        {
            // ToShortTimeString follows the current culture's short time pattern, so the text
            // handed back can differ from the HH:mm display (for example "2:05 PM").
            get { return this.Value.ToShortTimeString(); }
            set
            {
                // Values that are not strings are ignored. Convert.ToDateTime parses with the
                // current culture and throws FormatException on text it cannot read. A time-only
                // string such as "14:05" takes today's date.
                if (value is string)
                {
                    this.Value = Convert.ToDateTime(value);
                }
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            this.Font = dataGridViewCellStyle.Font;
            this.CalendarForeColor = dataGridViewCellStyle.ForeColor;
            this.CalendarMonthBackground = dataGridViewCellStyle.BackColor;
        }

        public int EditingControlRowIndex
        {
            get { return rowIndex; }
            set { rowIndex = value; }
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Masking with KeyCode drops the modifier bits, so Shift+Up or Ctrl+Home are still
            // kept by the picker.
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
                default:
                    // Any other key goes to the picker only when the grid has not claimed it.
                    return !dataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public DataGridView EditingControlDataGridView
        {
            get { return dataGridView; }
            set { dataGridView = value; }
        }

        public bool EditingControlValueChanged
        {
            get { return valueChanged; }
            set { valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return base.Cursor; }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            // Tell the grid that the cell's value has changed.
            valueChanged = true;
            // The owning grid is null until the grid assigns it, so a value change before hosting
            // only sets the flag.
            if (this.EditingControlDataGridView != null)
            {
                // Marking the cell dirty makes the grid treat it as edited and commit the picker's
                // value when the edit ends.
                this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            }
            base.OnValueChanged(eventargs);
        }
    }
}
