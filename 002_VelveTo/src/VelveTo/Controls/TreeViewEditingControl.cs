/*
 * Adapts a ComboBoxTreeView to act as the editing control the grid hosts for a TreeViewCell. The
 * grid supplies EditingControlDataGridView and the row index. Each text change, typed or set
 * through EditingControlFormattedValue, flags the value as changed and marks the grid's current
 * cell dirty so the edit can be committed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace VelveTo.Controls
{
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public class TreeViewEditingControl : ComboBoxTreeView, IDataGridViewEditingControl
	{
		protected int rowIndex;
		protected DataGridView dataGridView;
		protected bool valueChanged;

		public TreeViewEditingControl()
			: base()
		{

		}


		#region "cell value overrides"

		// Notify the DataGridView that the contents of the cell
		// have changed.
		protected override void OnTextChanged(EventArgs args)
		{
			base.OnTextChanged(args);
			NotifyText();
		}


		void NotifyText()
		{
			valueChanged = true;
			// Needs EditingControlDataGridView to be set first, since dataGridView is used here
			// without a check.
			dataGridView.NotifyCurrentCellDirty(true);
		}



		#endregion

		#region "IDataGridViewEditingControl"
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

		public object EditingControlFormattedValue
		{
			get
			{
				return this.Text;
			}
			set
			{
				// Any object is stored as its ToString text, and the cell is marked dirty even
				// when the text did not change.
				this.Text = value.ToString();
				NotifyText();
			}
		}

		public virtual object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
		{
			return this.Text;
		}

		/// <summary>
		/// Masking with KeyCode drops modifiers, so Shift+Up also stays with the control; any key
		/// not listed, such as Tab or Enter, is left to the grid.
		/// </summary>
		public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
		{
			// Let the editing control handle the keys listed.
			switch (keyData & Keys.KeyCode)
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
					return false;
			}
		}

		public void PrepareEditingControlForEdit(bool selectAll)
		{
		}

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
			// Copies the cell's font and colors so the control matches the cell it covers.
			this.Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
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

		#endregion
	}
}
