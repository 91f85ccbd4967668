/*
 * Provides a DataGridView column whose cells hold DateTime values, show them as year-month-day,
 * and are edited through DateTimeEditingControl. When editing starts the cell loads its date into
 * the picker, and the column refuses template cells of other types.
 */
using System;
using System.Windows.Forms;

namespace VelveTo.Controls
{
    public class DataGridViewDateTimeCell : DataGridViewTextBoxCell
    {
        public DataGridViewDateTimeCell()
            : base()
        {
            // A four-digit year, month and day joined by hyphens, with the time part not shown.
            this.Style.Format = "yyyy-MM-dd";
        }
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // EditType makes the grid create a DateTimeEditingControl, so this reads back the
            // instance the grid is using.
            DateTimeEditingControl ctl = this.DataGridView.EditingControl as DateTimeEditingControl;
            // A null or DBNull cell value, for example on a data-bound row with no date, falls
            // back to the default new-row date.
            ctl.Value = this.Value is DateTime ? (DateTime)this.Value : (DateTime)this.DefaultNewRowValue;
        }
        public override System.Type EditType
        {
            get
            {
                return typeof(DateTimeEditingControl);
            }
        }

        /// <summary>
        /// The grid parses and stores edited values as DateTime.
        /// </summary>
        public override System.Type ValueType
        {
            get
            {
                return typeof(DateTime);
            }
        }

        public override object DefaultNewRowValue
        {
            get
            {
                // Read on each get, so every new row and every empty-cell fallback gets the
                // current date and time, with the time kept in the value though the format hides
                // it.
                return DateTime.Now;
            }
        }
    }

    public class DateTimeColumn : DataGridViewColumn
    {
        public DateTimeColumn() : base(new DataGridViewDateTimeCell())
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            // Null is let through; a rejected type throws before base.CellTemplate is changed.
            set
            {
                // Ensure that the cell used for the template is a DataGridViewDateTimeCell.
                if (value != null && 
                    !value.GetType().IsAssignableFrom(typeof(DataGridViewDateTimeCell)))
                {
                    throw new InvalidCastException("The cell template must be a DataGridViewDateTimeCell.");
                }
                base.CellTemplate = value;
            }
        }
    }
}
