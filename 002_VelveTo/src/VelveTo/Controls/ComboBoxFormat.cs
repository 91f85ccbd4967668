/*
 * ComboBoxFormat turns a left click into a modal FormFormat dialog that edits a null-value string
 * and a format string, and after OK it shows the format as the box's text. FormatCell and
 * FormatColumn supply a string-valued DataGridView cell, edited through FormatEditingControl, and
 * a column that accepts only that cell as its template.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace VelveTo.Controls
{
    /// <summary>
    /// ComboBox를 상속하고 dispose 이벤트 등을 처리하는 ComboBox
    /// </summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class ComboBoxFormat : System.Windows.Forms.ComboBox
    {
        /// <summary>
        /// Win32 ids of the left-button-down and left-double-click messages that WndProc takes
        /// over.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONDBLCLK = 0x0203;

        /// <summary>
        /// Both start null, are handed to the dialog as its starting values, and change only when
        /// the dialog ends with OK.
        /// </summary>
        private string m_nullValue;
        private string m_format;

        public ComboBoxFormat()
        {
        }

        #region _PRIVATE_

        /// <summary>
        /// The dialog is modal and owned by this box; on any result other than OK the fields and
        /// Text stay as they were, and the null value is stored but never displayed.
        /// </summary>
        private void showFormatDialog()
        {
            FormFormat formatDialog = new FormFormat(m_nullValue, m_format);

            if (formatDialog.ShowDialog(this) == DialogResult.OK)
            {
                m_nullValue = formatDialog.NullValue;
                m_format = formatDialog.Format;
                this.Text = m_format;
            }
        }
        #endregion

        protected override void WndProc(ref Message m)
        {
            // These two messages are not passed to base.WndProc, so the standard ComboBox never
            // sees a left click and the dialog opens instead of its own click handling.
            if (m.Msg == WM_LBUTTONDBLCLK || m.Msg == WM_LBUTTONDOWN)
            {
                showFormatDialog();
            }
            else
                base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    public class FormatCell : DataGridViewTextBoxCell
    {
        public FormatCell()
            : base()
        {
        }
        /// <summary>
        /// The grid has created the FormatEditingControl named by EditType before this runs, so the
        /// cell only loads its current value into it.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            FormatEditingControl ctl = this.DataGridView.EditingControl as FormatEditingControl;
            // Non-string values such as DBNull are converted to text before display.
            ctl.Text = Convert.ToString(this.Value);
        }
        public override System.Type EditType
        {
            get
            {
                return typeof(FormatEditingControl);
            }
        }

        public override System.Type ValueType
        {
            get
            {
                return typeof(string);
            }
        }

        /// <summary>
        /// New rows start with an empty string rather than null.
        /// </summary>
        public override object DefaultNewRowValue
        {
            get
            {
                return "";
            }
        }
    }

    public class FormatColumn : DataGridViewColumn
    {
        /// <summary>
        /// The FormatCell passed to the base constructor becomes the column's template.
        /// </summary>
        public FormatColumn()
            : base(new FormatCell())
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            // A null template passes the check; any rejected type throws before base.CellTemplate
            // is changed.
            set
            {
                // Ensure that the cell used for the template is a FormatCell.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(FormatCell)))
                {
                    throw new InvalidCastException("The cell template must be a FormatCell.");
                }
                base.CellTemplate = value;
            }
        }
    }
} // End
