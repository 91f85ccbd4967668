using System;
using System.Windows.Forms;

namespace VelveTo.Controls
{
	public class TreeViewColumn : DataGridViewColumn
	{
		/// <summary>
		/// The TreeViewCell passed to the base becomes the template, so new rows get tree cells.
		/// </summary>
		public TreeViewColumn()
			: base(new TreeViewCell())
		{

		}
		public override DataGridViewCell CellTemplate
		{
			get
			{
				return base.CellTemplate;
			}
			set
			{
				// Ensure that the cell used for the template is a TreeViewCell.
				if (!(value == null)  && !value.GetType().IsAssignableFrom(typeof(TreeViewCell))) 
				{
					throw new InvalidCastException("Must be a TreeViewCell");
				}
				base.CellTemplate = value;
			}
		}
	}
	
}
