using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelveTo.Controls
{
	/// <summary>
	/// ToolBoxEventArgs 带入当前DRAWING的新座标.
	/// </summary>
	public class ToolBoxEventArgs : MouseEventArgs
	{
		private PointF _newLocation;
		private SelectionMode _action;
		/// <summary>
		/// Initializes a new instance of the <see cref="ToolBoxEventArgs"/> class.
		/// </summary>
		/// <param name="e">e.</param>
		public ToolBoxEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
		{
			// Without an explicit location, the new location starts at the mouse position.
			_newLocation = new Point(e.X,e.Y);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ToolBoxEventArgs"/> class.
		/// </summary>
		/// <param name="e">MouseEventArgs.</param>
		/// <param name="newLocation">PointF.</param>
		public ToolBoxEventArgs(MouseEventArgs e,PointF newLocation) 
			: this(e)
		{
			// Runs after the base constructor, so the given location replaces the mouse position.
			_newLocation = newLocation;
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="ToolBoxEventArgs"/> class.
		/// </summary>
		/// <param name="e">e.</param>
		/// <param name="action">Action.</param>
		public ToolBoxEventArgs(MouseEventArgs e,SelectionMode action)
			: this(e)
		{
			// Action is left at its default unless this constructor is used.
			this.Action = action;
		}

		/// <summary>
		/// 取得或设置当期的鼠标坐标.
		/// </summary>
		/// <value>PointF.</value>
		public PointF NewLocation
		{
			get{return _newLocation;}
			set{_newLocation = value;}
		}
		/// <summary>
		/// 取得当期鼠标的X坐标.
		/// </summary>
		/// <value>Float.</value>
		public float X
		{
			// X and Y hide the integer MouseEventArgs members and return the float location, which
			// may differ from the raw mouse point.
			get{return _newLocation.X;}
		}
		/// <summary>
		/// 取得当前鼠标的Y坐标.
		/// </summary>
		/// <value>Float.</value>
		public float Y
		{
			get{return _newLocation.Y;}
		}

		/// <summary>
		/// 形状的操作模式.
		/// </summary>
		/// <value>SelectionMode.</value>
		public SelectionMode Action
		{
			get{return _action;}
			set{_action = value;}
		}
	}
}
