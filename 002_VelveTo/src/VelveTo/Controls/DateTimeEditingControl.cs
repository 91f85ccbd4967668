/*
 * Makes a DateTimePicker act as a DataGridView cell editor. The grid hands it the grid and row
 * index, pushes the cell style into it and reads its Text back as the formatted value. Every
 * change, from the user or through EditingControlFormattedValue, sets the changed flag and marks
 * the grid's current cell dirty so the edit gets committed. EditingControlDataGridView must be
 * assigned before any value change reaches NotifyDataGridViewOfValueChange.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace VelveTo.Controls
{
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class DateTimeEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        protected int rowIndex;
        protected DataGridView dataGridView;
        /// <summary>
        /// Raised here on each change; the grid clears it again through EditingControlValueChanged.
        /// </summary>
        protected bool valueChanged = false;

        public DateTimeEditingControl()
        {
        }
        protected override void OnValueChanged(EventArgs eventargs)
        {
            // Base runs first so ValueChanged handlers see the new value before the grid is told
            // the cell is dirty.
            base.OnValueChanged(eventargs);
            NotifyDataGridViewOfValueChange();
        }

        private void NotifyDataGridViewOfValueChange()
        {
            // Uses dataGridView directly, so a grid must already be assigned.
            valueChanged = true;
            dataGridView.NotifyCurrentCellDirty(true);
        }


        public Cursor EditingPanelCursor 
        {
            get
            {
                return Cursors.IBeam;
            }
        }

        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dataGridView;
            }
            set
            {
                dataGridView = value;
            }
        }
        /// <summary>
        /// The getter returns Text, the picker's displayed string, not Value; the setter calls
        /// value.ToString(), so a null value throws a NullReferenceException.
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                return Text;
            }
            set
            {
                Text  = value.ToString();
                NotifyDataGridViewOfValueChange();
            }
        }
        public virtual object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;
        }

        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Modifier bits are masked off, so Shift+Home still counts as Home and the picker
            // keeps it instead of the grid moving the current cell.
            Keys keys = key & Keys.KeyCode;
            if (keys == Keys.Prior || keys == Keys.Next ||
                keys == Keys.End || keys == Keys.Home ||
                keys == Keys.Left || keys == Keys.Right ||
                keys == Keys.Up || keys == Keys.Down)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public void PrepareEditingControlForEdit(bool selectAll)
        {
        }

        /// <summary>
        /// The grid keeps the editor where it is after a value change.
        /// </summary>
        public virtual bool RepositionEditingControlOnValueChange
        {
            get
            {
                return false;
            }
        }

        public int EditingControlRowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
            }
        }
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The cell's ForeColor and BackColor go to the drop-down calendar's text and month
            // background.
            Font = dataGridViewCellStyle.Font;
            CalendarForeColor = dataGridViewCellStyle.ForeColor;
            CalendarMonthBackground = dataGridViewCellStyle.BackColor;
        }

        public bool EditingControlValueChanged
        {
            get
            {
                return valueChanged;
            }
            set
            {
                valueChanged = value;
            }
        }
    }  // End
}
