using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
namespace TimeSystem.Control
{
    /// <summary>
    /// Text cell that stores a DateTime and edits it through DataGridViewDateTimeEditingControl,
    /// showing only the time of day.
    /// </summary>
    public class DataGridViewDateTimeCell : DataGridViewTextBoxCell
    {
        public DataGridViewDateTimeCell()
        {
            // "t" is the short time pattern of the current culture, so the cell displays hours and
            // minutes and hides the date part.
            this.Style.Format = "t";
        }

        /// <summary>
        /// Loads the cell value into the editing control; a cell without a value shows the
        /// default new-row value, the current time.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Set the value of the editing control to the current cell value.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewDateTimeEditingControl ctl = DataGridView.EditingControl as DataGridViewDateTimeEditingControl;
            object value = this.Value ?? this.DefaultNewRowValue;
            // A string longer than six characters is taken to contain a date and is parsed as it
            // is. A shorter one is taken as a bare time such as "8:30" and gets a fixed date
            // placed in front, so that Convert.ToDateTime can parse it.
            if (value.ToString().Length > 6)
            {
                ctl.Value = Convert.ToDateTime(value);
            }
            else
                ctl.Value = Convert.ToDateTime("1900-1-1 " + value);
        }

        public override Type EditType
        {
            get
            {
                // Return the type of the editing control that this cell uses.
                return typeof(DataGridViewDateTimeEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                // Return the type of the value that this cell contains.
                return typeof(DateTime);
            }
        }

        /// <summary>
        /// New rows start with the current date and time, and the "t" format shows only the time
        /// part.
        /// </summary>
        public override object DefaultNewRowValue
        {
            get
            {
                // Use the current date and time as the default value.
                return DateTime.Now;
            }
        }
    }

    /// <summary>
    /// Column whose cells are all DataGridViewDateTimeCell.
    /// </summary>
    public class DataGridViewDateTimeColumn : DataGridViewColumn
    {

        public DataGridViewDateTimeColumn() : base(new DataGridViewDateTimeCell())
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            // Rejects any template that is not DataGridViewDateTimeCell or one of its subclasses.
            // Null is allowed through and passed on to the base class.
            set
            {
                // Ensure that the cell used for the template is a DataGridViewDateTimeCell.
                if (value != null &&
                    !typeof(DataGridViewDateTimeCell).IsAssignableFrom(value.GetType()))
                {
                    throw new InvalidCastException(MainForm.RM.GetString("725"));
                }
                base.CellTemplate = value;
            }
        }
    }

}
