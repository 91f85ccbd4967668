using System;
using System.Windows.Forms;

namespace VelveTo.Controls
{
	/// <summary>
	/// String-valued text cell edited through TreeViewEditingControl.
	/// </summary>
	public class TreeViewCell : DataGridViewTextBoxCell
	{
		public TreeViewCell()
			: base()
		{

		}

		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
		{
			base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

			// Set the value of the editing control to the current cell value.
			TreeViewEditingControl ctl = DataGridView.EditingControl as TreeViewEditingControl;
			// The direct cast needs Value to be a string or null; any other type throws
			// InvalidCastException.
			ctl.Text = (string)Value;
		}

		public override Type EditType
		{
			get
			{
				// Return the type of the editing control that TreeViewCell uses.
				return typeof(TreeViewEditingControl);
			}
		}

		public override Type ValueType
		{
			get
			{
				// Return the type of the value that TreeViewCell contains.
				return typeof(String);
			}
		}

		public override object DefaultNewRowValue
		{
			get
			{
				// Use an empty string as the default value.
				return "";
			}
		}
	}
}
