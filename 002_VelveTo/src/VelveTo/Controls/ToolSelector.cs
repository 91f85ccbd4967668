/*
 * Turns the Designer's mouse events into selecting, rubber-band selecting, moving, Ctrl-drag
 * copying and handle resizing of the drawn items. A press hit-tests the items and sets the shared
 * gesture fields: the mode (Move, Size or NetSelection), the grabbed item, the handle number, the
 * grab offset and the press time. Each move acts on that mode, and the release applies rubber-band
 * or Ctrl-toggle selection and then clears the mode, grabbed item, band and copy flag, so the
 * handlers rely on a press, moves and a release arriving in that order. Resizing is split by item
 * type. Plain shapes move a handle directly, and DrawBarcodes items snap to the widths
 * GetBarCodeWidth returns. Two-dimensional codes step a SizeIndex through CalculateSize. Text is
 * either rewrapped, given a new font size in half-point steps, or given an XZOOM or YZOOM rounded
 * to 0.2.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using StringBuilder=System.Text.StringBuilder;
using VelveTo.Controls;
using VelveTo.DrawItems;
using VelveTo.BarCode;
using System.Management;
using System.ComponentModel;
using System.Web;
using BarcodeGeneration;
using TextObjects;

namespace VelveTo.Controls
{
	/// <summary>
	/// Registers the pointer tool for the tool box with an icon file name and an Order of 0; the
	/// instance keeps gesture state in its fields between the Designer's mouse callbacks.
	/// </summary>
	[DrawToolBoxItem("Selector.png",Order = 0)]
	public class ToolSelector : DrawToolBoxItemBase
	{
		/// <summary>
		/// Current gesture: None between gestures, Move after grabbing an item body, Size after
		/// grabbing a handle, NetSelection while dragging a rubber band; set in OnMouseDown, read
		/// in OnMouseMove and OnMouseUp, and reset to None on mouse up and on a left double-click.
		/// </summary>
		private SelectionMode _selectionMode;
		/// <summary>
		/// Pointer location recorded at mouse down and refreshed on each left-button drag step.
		/// </summary>
		private Point _currentMousePoint;
		/// <summary>
		/// Item grabbed by the current press, by its body or by one of its handles; OnMouseUp sets
		/// it back to null, so it stays null when the next press hits nothing.
		/// </summary>
		private DrawItemBase _MouseDownObject; 
		/// <summary>
		/// Set once a Ctrl-drag has cloned the selection, so copies are made on only one move step
		/// per drag; OnMouseUp clears it.
		/// </summary>
		private bool _CInputBySelect;
		/// <summary>
		/// Offset from the grabbed item's X/Y to the press point: a press at (110,60) on an item at
		/// (100,50) stores (10,10), and move steps subtract it so the item stays under the same
		/// spot of the pointer.
		/// </summary>
		private PointF _CheckObjectPoint;

		/// <summary>
		/// Press point; OnMouseDown assigns it from NewLocation and then from Location, and it
		/// serves as the fixed corner of the rubber band.
		/// </summary>
		private PointF _MouseDownPoint = new Point();
				 
		/// <summary>
		/// Handle number hit at mouse down, passed to the resize helpers; the code treats 1, 2, 3
		/// as top-left, top and top-right, 4 and 5 as left and right, and 6, 7, 8 as bottom-left,
		/// bottom and bottom-right in the item's unrotated frame. It is -1 until the first handle
		/// press and is not reset on mouse up.
		/// </summary>
		private int _Index=-1; 
		/// <summary>
		/// Time of the last press; OnMouseMove ignores left-button drag steps during the first 150
		/// ms after it.
		/// </summary>
		private DateTime? _MouseDown = new DateTime?(DateTime.MinValue);
				
		/// <summary>
		/// Uses the default cursor and sets IsToolSelector on this tool box item.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ToolSelector()
		{
			ToolCursor = Cursors.Default;
			IsToolSelector = true;
		}

		/// <summary>
		/// A left double-click sets the mode back to None and forwards the event to the item marked
		/// NowSelected; other buttons are ignored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void OnDoubleClick(Designer e,ToolBoxEventArgs o)
		{
			if(o.Button == MouseButtons.Left ) 
			{
				_selectionMode = SelectionMode.None;
				e.Items.NowSelectedItem.OnMouseDoubleClick(e, o);
			}
		}					
		/// <summary>
		/// Single clicks need nothing here; selection happens in OnMouseDown and OnMouseUp.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void OnMouseClick(Designer e,ToolBoxEventArgs o)
		{
		}
		/// <summary>
		/// Starts a gesture by hit-testing the items and choosing Move, Size or NetSelection. It
		/// updates the selection flags and records the press point, press time and grab offset that
		/// OnMouseMove uses.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void OnMouseDown(Designer e,ToolBoxEventArgs o)
		{			
			// The press time is stamped for every press, including one that arrives while a mode
			// is still set.
			_MouseDownPoint = o.NewLocation;
			_MouseDown = DateTime.Now;
			// Hit-testing runs only when no gesture is active; otherwise the earlier mode, grabbed
			// item and handle are kept and only the press point is refreshed.
			if (_selectionMode == SelectionMode.None)
			{
				int itemsCount = e.Items.Count;
				int hitObjectResult = -1;

				int i;
				//정방향 검사
				for (i = 0; i < itemsCount; i++)
				{
					// HitTest returns a negative value for a miss, 0 for the item body and a
					// positive handle number; the first item in list order that is hit wins
					// because of the break below.
					hitObjectResult = e.Items[i].HitTest(o.Location);
					if (hitObjectResult >= 0)
					{
						_MouseDownObject = e.Items[i];
						if (hitObjectResult == 0)
						{
							_selectionMode = SelectionMode.Move;
						}												
						else
						{
							// Grabbing a handle resizes only this item, so the rest of the
							// selection is dropped and the item becomes the current one; _Index
							// keeps the handle for the resize helpers.
							e.Items.UnSelectAll();
							_selectionMode = SelectionMode.Size;
							_Index = hitObjectResult;
							_MouseDownObject.NowSelected = true;
						}
						break;
					}
				}

				// Still null here when no item was hit and OnMouseUp cleared it, which leads to
				// the rubber-band branch below.
				if (_MouseDownObject != null)
				{
					if (_selectionMode == SelectionMode.Move)
					{
						// The NowSelected markers are cleared before the grabbed item is marked.
						e.Items.UnNowSelected();
						if (!_MouseDownObject.Selected)
						{
							// Pressing an unselected item without Ctrl starts a fresh selection;
							// with Ctrl held the existing selection is kept.
							if((Control.ModifierKeys & Keys.Control)== 0)
								e.Items.UnSelectAll();
						}

						_MouseDownObject.NowSelected = true;

						// If the grabbed item is not part of the selection, the first selected
						// item is marked NowSelected as well; if it is selected, the grabbed item
						// keeps the mark.
						if (!_MouseDownObject.Selected)
						{
							if (e.Items.SelectionCount > 0)
							{
								e.Items.GetSelectItem(0).NowSelected = true;
							}
						}
						else
						{
							_MouseDownObject.NowSelected = true;
						}

						// Locked items can still be grabbed but get neither the move cursor nor a
						// new grab offset, and OnMouseMove skips them.
						if (!_MouseDownObject.Locked)
						{
							if (_MouseDownObject.NowSelected)
							{								
								e.Cursor = Cursors.SizeAll;
								_CheckObjectPoint = 
									new PointF(o.Location.X - _MouseDownObject.X
									, o.Location.Y - _MouseDownObject.Y);
							}
						}
					}
				}
			}

			// A press that set no mode starts rubber-band selection: the selection is cleared and
			// the Designer is told to draw the band.
			if (_selectionMode == SelectionMode.None)
			{
				_selectionMode = SelectionMode.NetSelection;
				e.Items.UnSelectAll();	
				e.IsDrawSelectRectangle = true;
			}
			// Overwrites the NewLocation stored at the top with Location, so the band's fixed
			// corner uses the same coordinates as o.Location during moves.
			_MouseDownPoint = _currentMousePoint = o.Location;
		}		

		/// <summary>
		/// Handles pointer movement. With no button it only updates the hover cursor; with the left
		/// button it resizes, moves or stretches the rubber band according to the mode set at mouse
		/// down. Other buttons do nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void OnMouseMove(Designer e,ToolBoxEventArgs o)
		{			
			if (o.Button == MouseButtons.None)
			{
				e.Cursor = Cursors.Default;
				int itemsCount = e.Items.SelectionCount;
				// Every selected item is tested, and the cursor of the last one whose handle is
				// under the pointer wins because the loop does not stop at a hit; body hits (0)
				// leave the default cursor.
				for (int i = 0; i < itemsCount; i++)
				{
					var objectItem = e.Items.GetSelectItem(i);
					var hitObjectResult = objectItem.HitTest(o.Location);
					if (hitObjectResult > 0)
						e.Cursor = objectItem.GetHandleCursor(hitObjectResult);
				}
			}
			else if (o.Button == MouseButtons.Left)
			{
				// Drag steps in the first 150 ms after the press are dropped; a press at t=0 and a
				// move at t=120 ms change nothing.
				if (!_MouseDown.HasValue || (DateTime.Now - _MouseDown.Value).TotalMilliseconds < 150)
					return;

				// A grabbed, unlocked item means a move or resize; otherwise only the rubber band
				// can react.
				if ((_MouseDownObject != null) && (!_MouseDownObject.Locked))
				{ 
					float fMouseMoveX = o.X-_currentMousePoint.X;
					float fMouseMoveY = o.Y-_currentMousePoint.Y;

					// Resize helpers receive NewLocation, while move steps and the rubber band use
					// Location and X/Y.
					PointF newPoint = o.NewLocation;
					if (_MouseDownObject != null)
					{
						// GetSelectObjectMinPoint is the top-left of the selection's bounds; it
						// keeps a step from pushing the selection past 0 on the left or top.
						PointF minPoint=e.Items.GetSelectObjectMinPoint;

						// When the pointer X is left of the grab offset, the item's left edge
						// would fall below 0, so the step instead moves the selection back to 0
						// (by minus its minimum X) or not at all.
						if (o.X < _CheckObjectPoint.X)
						{
							if (minPoint.X > 0)
								fMouseMoveX = -minPoint.X;
							else
								fMouseMoveX = 0;
						}
						else
						{
							// Otherwise the step is the pointer's distance from where the item
							// should be: grab offset 10, item X 100 and pointer X 130 give a step
							// of 20, which places the item at 120 so the pointer stays 10 units
							// inside it.
							fMouseMoveX = o.X - _CheckObjectPoint.X - _MouseDownObject.X;
						} 

						if (o.Y < _CheckObjectPoint.Y)
						{
							if (minPoint.Y > 0)
								fMouseMoveY = -minPoint.Y;
							else
								fMouseMoveY = 0;
						}
						else
						{
							fMouseMoveY = o.Y - _CheckObjectPoint.Y - _MouseDownObject.Y; 
						}

						if (fMouseMoveX + minPoint.X < 0)
							fMouseMoveX = fMouseMoveX + minPoint.X;
						if (fMouseMoveY + minPoint.Y < 0)
							fMouseMoveY = fMouseMoveY + minPoint.Y;
					}

					_currentMousePoint = o.Location;

					if (_selectionMode == SelectionMode.Size)
					{
						// The resize path depends on the grabbed item's type; each branch receives
						// the handle number from the press.
						switch (_MouseDownObject.TypeName)
						{
							case ObjectType.BarCode:
								ResizeBarcode(_MouseDownObject, newPoint);
								break;
							case ObjectType.Text:
								ResizeText(_MouseDownObject as TextElement, newPoint);
								break;
							case ObjectType.Image:
							case ObjectType.Ellipse:  
							case ObjectType.Rhombus:
							case ObjectType.RoateRectangle:
								
								// These shapes have the pointer mapped back through
								// RevertRotationPoint first, so the handle follows the pointer in
								// the item's own unrotated frame.
								_MouseDownObject.MoveHandleTo(_MouseDownObject.RevertRotationPoint(newPoint), _Index);
								_MouseDownObject.NowSelected = true;
								break;
							case ObjectType.PDF417:
								ResizePDF417(_MouseDownObject as SMOEfiUhHawxtqbdfwn.BarcodeItem, newPoint, _Index);
								break;
							case ObjectType.DataMatrix:
								ResizeDataMatrix(_MouseDownObject, newPoint, _Index);
								break;
							case ObjectType.QRCode:
								ResizeQRCode(_MouseDownObject, newPoint, _Index);
								break;
							case ObjectType.Aztec:
								ResizeAztec(_MouseDownObject, newPoint, _Index);
								break;
							// These three types have no drag resize; the item keeps its size while
							// the change flag below is still set.
							case ObjectType.MicroPDF417:
								break;
							case ObjectType.MicroQRCode:
								break;
							case ObjectType.Maxicode:
								break;

							// Any other type moves the handle to the raw pointer, without undoing
							// rotation.
							default:
								_MouseDownObject.MoveHandleTo(newPoint, _Index);
								_MouseDownObject.NowSelected = true;
								break;

						};

						// Every resize step marks the items as changed and repaints, even when a
						// helper left the size as it was.
						e.Items.ItemIsChanged = true;
						e.Refresh();
					}
					else if (_selectionMode == SelectionMode.Move)
					{
						// Copies are made only when Ctrl is the sole modifier key and no copy has
						// been made yet in this drag; the & here evaluates both sides and yields
						// the same result as &&.
						if (Control.ModifierKeys == Keys.Control & _CInputBySelect == false)
						{
							// The clones stay unselected at the original place while the selected
							// originals move on, so a duplicate is left behind the dragged
							// selection.
							CopySharpInput(e.Items);
						}
						ObjectsMove(e, fMouseMoveX, fMouseMoveY);
						e.Items.ItemIsChanged = true;
						e.Refresh();
					}
				}
				else
				{
					// With no grabbed item, only a rubber-band gesture reacts: the band spans the
					// press point and the pointer, normalized so its width and height are never
					// negative.
					if (_selectionMode == SelectionMode.NetSelection)
					{
						e.SelectionRectangle = Normalize(Point.Round(_MouseDownPoint), o.Location);
						e.Refresh();
					}
				}
			} 
		}	
	
		/// <summary>
		/// Ends a gesture by applying rubber-band selection or a Ctrl toggle, then clears the
		/// gesture state so the next press starts from None.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void OnMouseUp(Designer e,ToolBoxEventArgs o)
		{
			// The items inside the band become selected and the first of them becomes the current
			// item. Otherwise, after a press that grabbed an item in any mode but Move, Ctrl as
			// the only modifier toggles that item's Selected flag; a body press never toggles it.
			if (_selectionMode == SelectionMode.NetSelection)
			{
				e.Items.SelectInRectangle(e.SelectionRectangle);
				if (e.Items.SelectionCount > 0)
					e.Items.SelectedItems[0].NowSelected = true;
			}
			else
				if (_MouseDownObject != null)
					if (_selectionMode != SelectionMode.Move)
						if(Control.ModifierKeys == Keys.Control)
							_MouseDownObject.Selected = !_MouseDownObject.Selected;


			// _Index and _MouseDown are not reset here and keep their values until the next press
			// sets them.
			_selectionMode = SelectionMode.None;
			e.Cursor = Cursors.Default;
			e.IsDrawSelectRectangle = false;
			e.SelectionRectangle = new Rectangle ();			
			_CInputBySelect = false;
			_MouseDownObject = null;
		}
		
		/// <summary>
		/// Clones each selected item and gives the clone an ObjectId of "Barcode" followed by the
		/// active label's BarcodeSeq, the same number as ShowIndex, and a fresh GUID Key. It then
		/// adds the clone unselected and advances BarcodeSeq. Two selected items with BarcodeSeq 7
		/// yield Barcode7 and Barcode8 and leave BarcodeSeq at 9.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CopySharpInput(DrawItemList inputs)
		{
			// The selection count is read once into i before the loop, so the loop visits exactly
			// the items selected when it started.
			for (int i = inputs.SelectionCount, j = 0; j < i; j++)
			{
				DrawItemBase clone = inputs.GetSelectItem(j).Clone<DrawItemBase>();
				clone.Selected = false;
				clone.ObjectId = "Barcode" + SystemConfig.ActiveLabelConfig.BarcodeSeq.ToString();
				clone.ShowIndex = SystemConfig.ActiveLabelConfig.BarcodeSeq;
				clone.Key = System.Guid.NewGuid().ToString();
				inputs.Add(clone, false);
				SystemConfig.ActiveLabelConfig.BarcodeSeq++;
			}
			// Marks the drag as copied so OnMouseMove does not clone again until OnMouseUp clears
			// the flag.
			_CInputBySelect = true;
		}

		/// <summary>
		/// Moves every unlocked selected item by the step unless the selection's bounds would leave
		/// the canvas; in that case it nudges one item back inside and stops.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ObjectsMove(Designer e, float offsetX, float offsetY)
		{
			int objectsCount = e.Items.SelectionCount;

			// Bounds are read once before the loop, so each item is tested against the selection
			// as it was before this step.
			PointF maxPoint = e.Items.GetSelectObjectMaxPoint;
			PointF minPoint = e.Items.GetSelectObjectMinPoint;

			for (int i = 0; i < objectsCount; i++)
			{
				if (!e.Items.GetSelectItem(i).Locked)
				{
					// Right and bottom edges are scaled by Zoom and compared with the Designer's
					// Width and Height, while left and top edges are compared with 0. A max X of
					// 300, a step of 20 and Zoom 2 give 640, which exceeds a Width of 600.
					if ((maxPoint.X + offsetX) * e.Zoom > e.Width || (maxPoint.Y + offsetY) * e.Zoom > e.Height || minPoint.X + offsetX < 0 || minPoint.Y + offsetY < 0)
					{
						// Nudges use the unscaled bounds: a negative minimum is pushed back by its
						// absolute value and a maximum past Width or Height is pulled back by the
						// excess. Because the test does not depend on i, the first unlocked item
						// that reaches it is the one nudged before the loop ends.
						if (minPoint.X < 0)
							e.Items.GetSelectItem(i).Move(Math.Abs(minPoint.X), 0);

						if (minPoint.Y < 0)
							e.Items.GetSelectItem(i).Move(0, Math.Abs(minPoint.Y));

						if ((maxPoint.X > e.Width))
							e.Items.GetSelectItem(i).Move((e.Width - maxPoint.X), 0);

						if ((maxPoint.Y > e.Height))
							e.Items.GetSelectItem(i).Move(0, e.Height - maxPoint.Y);

						break;
					}

					// In range, every unlocked item moves by the same step, so the selection keeps
					// its layout.
					e.Items.GetSelectItem(i).Move(offsetX, offsetY);
					
					e.Cursor = Cursors.SizeAll;
				}
			}
		}

		/// <summary>
		/// Builds a rectangle from two corners in any order: press (50,40) and pointer (20,70) give
		/// X 20, Y 40, width 30 and height 30.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private Rectangle Normalize(Point mouseDownEvent, Point mouseMoveEvent)
		{
			int x = mouseDownEvent.X > mouseMoveEvent.X ? mouseMoveEvent.X : mouseDownEvent.X;
			int y = mouseDownEvent.Y > mouseMoveEvent.Y ? mouseMoveEvent.Y : mouseDownEvent.Y;
			return new Rectangle(x, y, Math.Abs(mouseDownEvent.X - mouseMoveEvent.X), Math.Abs(mouseDownEvent.Y - mouseMoveEvent.Y));
		}


		/// <summary>
		/// Resizes a DrawBarcodes item by snapping its bar-length side to the widths
		/// GetBarCodeWidth returns for MinBarWidth values 0 to 49, keeping the edge opposite the
		/// handle fixed. The other side follows the pointer through MoveHandleTo. Rotations 0/180
		/// snap the width and 90/270 snap the height; any other rotation leaves the item unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResizeBarcode(DrawItemBase o, PointF p)
		{
			// A pointer both left of and above the origin is ignored; a pointer past only one of
			// those edges is clamped to 0 on that axis.
			if (p.X < 0 && p.Y < 0)
				return;

			if (p.X < 0)
				p.X = 0;

			if (p.Y < 0)
				p.Y = 0;

			DrawBarcodes barcode = o as DrawBarcodes;

			if (barcode.BarRotation == RotationAngle.Rotation0 || barcode.BarRotation == RotationAngle.Rotation180)
			{
				// A top handle within 10 units of the bottom edge, or a bottom handle within 10
				// units of the top edge, does nothing, so these handles never drag the height
				// below 10.
				if (barcode.BarcodeRectangle.Bottom - p.Y < 10 && (_Index == 1 || _Index == 2 || _Index == 3)
					|| p.Y - barcode.BarcodeRectangle.Top < 10 && (_Index == 6 || _Index == 7 || _Index == 8))
					return;

				// Right-side handles look for the first MinBarWidth whose width carries the right
				// edge past the pointer. It is applied only if that edge is nearer the pointer
				// than the current right edge, and X stays fixed. With X 100, current width 60 and
				// widths 60, 120, 180 for values 0, 1, 2, a pointer at 230 finds value 2 (280 >
				// 230). Its edge is 50 away against 70, so the width becomes 180.
				if (_Index == 3 || _Index == 5 || _Index == 8)
				{
					int barWidth = 0;
					int minBarWidth = 0;
					// If no value reaches the pointer, the loop ends with minBarWidth at 50 and
					// barWidth taken from value 49.
					for (; minBarWidth < 50; minBarWidth++)
					{
						barWidth = barcode.GetBarCodeWidth(minBarWidth);
						if (barcode.BarcodeRectangle.X + barWidth > p.X)
							break;
					}

					if ((Math.Abs(p.X - barWidth - barcode.BarcodeRectangle.X) < Math.Abs(p.X - barcode.BarcodeRectangle.Right)) && barcode.MinBarWidth != minBarWidth)
					{
						RectangleF barCodeRectangle = barcode.BarcodeRectangle;
						barcode.BarcodeRectangle = new RectangleF(barCodeRectangle.X, barCodeRectangle.Y, barWidth, barCodeRectangle.Height);
						barcode.MinBarWidth = minBarWidth;
						barcode.SetBarcodeCenterPoint();
					}
					// The center point is recomputed on every call, whether or not the width
					// changed.
					barcode.SetBarcodeCenterPoint();
				}
				else if (_Index == 1 || _Index == 4 || _Index == 6)
				{
					// Left-side handles keep the right edge fixed. The scan finds the first width
					// whose left edge falls left of the pointer (barWidthRight) and the width
					// before it (barWidthPick), or GetBarCodeWidth(0) when the very first one
					// passes. If none passes, barWidthPick stays 0 and nothing changes.
					int barWidthRight = 0;
					int barWidthPick = 0;
					int i = 0;
					for (; i < 50; i++)
					{
						barWidthRight = barcode.GetBarCodeWidth(i);
						if (barcode.BarcodeRectangle.Right - barWidthRight < p.X)
						{
							if(i > 0)
							{
								barWidthPick = barcode.GetBarCodeWidth(i - 1);
								break;
							}
							
						    barWidthPick = barcode.GetBarCodeWidth(0);
							break;
						}
					}
					if (barWidthPick > 0)
					{
						// The candidate whose left edge lies nearer the pointer is applied with
						// its MinBarWidth, but only when that value differs from the current one
						// and passes the 5-unit checks below.
						if ((Math.Abs(p.X - (barcode.BarcodeRectangle.Right - barWidthRight)) < Math.Abs(p.X - (barcode.BarcodeRectangle.Right - barWidthPick))))
						{
							if (Math.Abs(p.X - (barcode.BarcodeRectangle.Right - barWidthRight)) < p.X + 5 && barcode.MinBarWidth != i)
							{
								barcode.BarcodeRectangle = new RectangleF(barcode.BarcodeRectangle.Right - barWidthRight, barcode.BarcodeRectangle.Y, barWidthRight, barcode.BarcodeRectangle.Height);
								barcode.MinBarWidth = i;
							}
						}
						else
						{
							if ((p.X - barWidthPick < barcode.BarcodeRectangle.X + 5))
							{
								if(i > 0)
								{
									if (barcode.MinBarWidth != i - 1)
									{
										barcode.BarcodeRectangle = new RectangleF(barcode.BarcodeRectangle.Right - barWidthPick, barcode.BarcodeRectangle.Y, barWidthPick, barcode.BarcodeRectangle.Height);
										barcode.MinBarWidth = i - 1;
									}
								}
								else
								{
									if (barcode.MinBarWidth != 0)
									{
										barcode.BarcodeRectangle = new RectangleF(barcode.BarcodeRectangle.Right - barWidthPick, barcode.BarcodeRectangle.Y, barWidthPick, barcode.BarcodeRectangle.Height);
										barcode.MinBarWidth = 0;
									}
								}
								
							}
						}
					}
					barcode.SetBarcodeCenterPoint();
				}
				else
				{
					barcode.MoveHandleTo(p, _Index);
				}
				// Corner handles then move only vertically: the handle is placed on the snapped
				// left or right edge at the pointer's Y, so the height follows the pointer while
				// the snapped width is kept.
				if (_Index == 1 || _Index == 6)
				{
					barcode.MoveHandleTo(new PointF(barcode.BarcodeRectangle.X, p.Y), _Index);
				}
				else if (_Index == 3 || _Index == 8)
				{
					barcode.MoveHandleTo(new PointF(barcode.BarcodeRectangle.Right, p.Y), _Index);
				}
			}
			else if (barcode.BarRotation == RotationAngle.Rotation90 || barcode.BarRotation == RotationAngle.Rotation270)
			{

				// At 90 and 270 degrees the roles swap. Left and right handles get the 10-unit
				// guard, and bottom handles snap the height downward from Y. Top handles snap it
				// upward keeping Bottom, and side handles 4 and 5 move freely.
				if (barcode.BarcodeRectangle.Right - p.X < 10 && (_Index == 1 || _Index == 4 || _Index == 6)
					|| p.X - barcode.BarcodeRectangle.Left < 10 && (_Index == 3 || _Index == 5 || _Index == 8))
					return;

				if (_Index == 6 || _Index == 7 || _Index == 8)
				{
					int barWidth = 0;
					int minBarWidth = 0;
					for (; minBarWidth < 50; minBarWidth++)
					{
						barWidth = barcode.GetBarCodeWidth(minBarWidth);
						if (barcode.BarcodeRectangle.Y + barWidth > p.Y)
							break;
					}

					if ((Math.Abs(p.Y - barWidth - barcode.BarcodeRectangle.Y) < Math.Abs(p.Y - barcode.BarcodeRectangle.Bottom)) && barcode.MinBarWidth != minBarWidth)
					{
						RectangleF barCodeRectangle = barcode.BarcodeRectangle;
						barcode.BarcodeRectangle = new RectangleF(barCodeRectangle.X, barCodeRectangle.Y, barCodeRectangle.Width, barWidth);
						barcode.MinBarWidth = minBarWidth;
					}
					barcode.SetBarcodeCenterPoint();
				}
				else if (_Index == 1 || _Index == 2 || _Index == 3)
				{
					int barWidthRight = 0;
					int barWidthPick = 0;
					int i = 0;
					for (; i < 50; i++)
					{
						barWidthRight = barcode.GetBarCodeWidth(i);
						if (barcode.BarcodeRectangle.Bottom - barWidthRight < p.Y)
						{
							if (i > 0)
							{
								barWidthPick	= barcode.GetBarCodeWidth(i - 1);
								break;
							}

							barWidthPick = barcode.GetBarCodeWidth(0);
							break;
						}
					}
					if (barWidthPick > 0)
					{
						if (Math.Abs(p.Y - (barcode.BarcodeRectangle.Bottom - barWidthRight)) < Math.Abs(p.Y - (barcode.BarcodeRectangle.Bottom - barWidthPick)))
						{
							if (Math.Abs(p.Y - (barcode.BarcodeRectangle.Bottom - barWidthRight)) < p.Y + 5 && barcode.MinBarWidth != i)
							{
								barcode.BarcodeRectangle = new RectangleF(barcode.BarcodeRectangle.X, barcode.BarcodeRectangle.Bottom - barWidthRight, barcode.BarcodeRectangle.Width, barWidthRight);
								barcode.MinBarWidth = i;
							}
						}
						else
						{
							if ((p.Y - barWidthPick < barcode.BarcodeRectangle.Y + 5))
							{
								if(i > 0)
								{
									if (barcode.MinBarWidth != i - 1)
									{
										barcode.BarcodeRectangle = new RectangleF(barcode.BarcodeRectangle.X, barcode.BarcodeRectangle.Bottom - barWidthPick, barcode.BarcodeRectangle.Width, barWidthPick);
										barcode.MinBarWidth = i - 1;
									}
								}
								else
								{
									if (barcode.MinBarWidth != 0)
									{
										barcode.BarcodeRectangle = new RectangleF(barcode.BarcodeRectangle.X, barcode.BarcodeRectangle.Bottom - barWidthPick, barcode.BarcodeRectangle.Width, barWidthPick);
										barcode.MinBarWidth = 0;
									}
								}
								
							}
						}
					}	
					barcode.SetBarcodeCenterPoint();
				}
				else
				{
					barcode.MoveHandleTo(p, _Index);
				}

				// Corner handles then follow the pointer's X while staying on the snapped top or
				// bottom edge.
				if (_Index == 1 || _Index == 3)
				{
					barcode.MoveHandleTo(new PointF(p.X, barcode.BarcodeRectangle.Y), _Index);
				}
				else if (_Index == 6 || _Index == 8)
				{
					barcode.MoveHandleTo(new PointF(p.X, barcode.BarcodeRectangle.Bottom), _Index);
				}
			}
		}

		/// <summary>
		/// Applies fontSize to the text while keeping its rectangle's right and bottom edges fixed.
		/// The length GetAdjustedLength returns with "1" becomes the new width, the one with "I"
		/// the new height, and the top-left moves to match. ShowFont is then replaced with the same
		/// family and style at the new size, and the size is stored as text in FontSize.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetFontFontSize(TextElement text, float fontSize)
		{
			float p=0f;
			float num=0f;
			float num1= 0f;
			float num2 = 0f;
			p=text.GetAdjustedLength (text.Text,new System.Drawing.Font (text.TextFont .ShowFont.FontFamily,fontSize,text.TextFont .ShowFont.Style) ,"1");
			num = text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, fontSize, text.TextFont.ShowFont.Style), "I");
			// A rectangle with Right 200 and Bottom 80 and measured lengths 120 and 30 becomes X
			// 80, Y 50, width 120 and height 30.
			num1 = text.TextRectangle.Right - p;
			num2 = text.TextRectangle.Bottom - num;
			text.TextRectangle = new System.Drawing.RectangleF(num1, num2, p, num);
			text.TextFont.ShowFont = new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, fontSize, text.TextFont.ShowFont.Style);
			text.TextFont.FontSize = fontSize.ToString();
		}

		/// <summary>
		/// Resizes a TextElement in one of three ways. Multi-line or auto-size text is rewrapped to
		/// the dragged length. Text whose CanUsePrintFont is false changes its font size at corner
		/// handles and its XZOOM or YZOOM at edge handles. Text that can use a print font is left
		/// unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResizeText(TextElement text, PointF p)
		{
			// All later comparisons use the pointer mapped back into the text's unrotated frame.
			p = text.RevertRotationPoint(p);
			float f;
			if (text.IsMutliLine || text.TextAutoSize)
			{

				float d=0f;
                RectangleF textRectangle = text.TextRectangle;
                // Empty text has no first character to measure, so it is left as it is.
                if (string.IsNullOrEmpty(text.Text)) return;
                SizeF showTextSizeF = text.MeasureCharacterBounds(text.Text.Substring(0, 1), text.TextFont.ShowFont);

                // The first character's measured width is the minimum length; a drag that leaves
                // less room than that does nothing.
                float singleLineHeight = showTextSizeF.Width;
                // Only the four edge handles give a length, measured from the opposite edge;
                // corner handles leave d at 0, so they return at the check below whenever the
                // measured width is 0 or more.
                switch (_Index)
				{
					case 2:
                        d = textRectangle.Bottom - p.Y;
						break;
					case 4:
                        d = textRectangle.Right - p.X;
						break;
					case 5:
                        d = p.X - textRectangle.Left;
						break;
					case 7:
                        d = p.Y -textRectangle.Top;
						break;
				}

				if (d <= singleLineHeight) return;

                // The wrap width is the dragged length plus half the font size, and the wrapped
                // height becomes the new thickness of the text block.
                SizeF placeholders = text.MeasureWrappedSize(text.Text, text.TextFont.ShowFont, d + text.TextFont.ShowFont.Size / 2f);

                float textHeight = placeholders.Height;                

                // Auto-size text keeps the single character's height instead of the wrapped
                // height.
                if (text.TextAutoSize)
                    textHeight = showTextSizeF.Height;

                // The new thickness is stored by rotation: 90 and 270 swap width and height, 180
                // keeps the bottom edge and 270 keeps the right edge fixed; other rotation values
                // leave the rectangle as it was before MoveHandleTo.
                switch (text.TextRotationAngle)
				{
					case RotationAngle.Rotation0:
                        text.TextRectangle = new RectangleF(textRectangle.X, textRectangle.Y, textRectangle.Width, textHeight);
						break;
					case RotationAngle.Rotation90:
                        text.TextRectangle = new RectangleF(textRectangle.X, textRectangle.Y, textHeight, textRectangle.Width);
						break;
					case RotationAngle.Rotation180:
                        text.TextRectangle = new RectangleF(textRectangle.X, textRectangle.Y + (textRectangle.Height - textHeight), textRectangle.Width, textHeight);
						break;
					case RotationAngle.Rotation270:
                        text.TextRectangle = new RectangleF(textRectangle.X + (textRectangle.Width - textHeight), textRectangle.Y , textHeight, textRectangle.Width);
						break;
				}

				// The dragged edge is then moved to the pointer by the item's own handle logic.
				text.MoveHandleTo(p, _Index);
			}
			else if (!text.TextFont.CanUsePrintFont)//크기대신 글꼴
			{
				// Most font searches stay between 8 and 72 points in half-point steps, starting
				// one point away from the current size; a pointer inside the dead zone (10 or 15
				// units) next to an edge changes nothing.
				int maxfontSize = 72;
				int minFontSize = 8;
				// At the top-left handle, horizontal text grows when the pointer is more than 10
				// units left of the left edge and shrinks when it is more than 10 units right of
				// it; vertical text does the same with the top edge.
				if (_Index == 1)
				{
					if (text.TextRotationAngle == RotationAngle.Rotation0 || text.TextRotationAngle == RotationAngle.Rotation180)
					{
						//확대시
						if (text.TextRectangle.Left - p.X > 10)
						{

							// The first size whose width, laid out from the fixed right edge, ends
							// less than 5 units right of the pointer is applied through
							// SetFontFontSize. With Right 300 and the pointer at 150, a size
							// measuring 148 leaves 2 and is taken, while one measuring 140 leaves
							// 10 and is passed over. If no size up to 72 qualifies, the font
							// stays.
							f = text.TextFont.ShowFont.Size + 1f;
							if (f > maxfontSize) f = maxfontSize;
							while (f <= maxfontSize)
							{
								float widthDiff = text.TextRectangle.Right - text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "1") - p.X;
								if ((widthDiff < 5))
								{
									SetFontFontSize(text, f);
									break;
								}
								f = f + 0.5f;
							}
						}

							//축소시
						else if (text.TextRectangle.Left < p.X - 10)
						{
							// Shrinking takes the first size, counting down from one point below
							// the current one to 8, whose left edge lies less than 5 units right
							// of the pointer.
							f = text.TextFont.ShowFont.Size -  1f;
							if (f <= minFontSize) f = minFontSize;
							while (f >= minFontSize)
							{
								float widthDiff = text.TextRectangle.Right - text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "1") - p.X;
								if (widthDiff < 5)
								{
									SetFontFontSize(text, f);
									break;
								}
								f = f - 0.5f;
							}
						}
					}
					else
					{
						// Vertical text grows until the length laid upward from the bottom edge
						// passes the pointer; the new position and font are applied only when the
						// new top Y is not negative.
						if (text.TextRectangle.Top - p.Y > 10)
						{
							f = text.TextFont.ShowFont.Size + 1f;
							if (f >= maxfontSize) f = maxfontSize;
							while (f <= maxfontSize)
							{
								if (text.TextRectangle.Bottom - text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "1") < p.Y)
									break;
								f = f + 0.5f;
							}

							float x = text.TextRectangle.Right - text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "I");
							float y = text.TextRectangle.Bottom - text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "1");

							if (y >= 0)
							{
								text.TextRectangle = new RectangleF(x, y, text.TextRectangle.Width, text.TextRectangle.Height);
								// The two-argument Font constructor gives the regular style, so
								// the current style is not carried over in these vertical
								// branches.
								text.TextFont.ShowFont = new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f);
								text.TextFont.FontSize = f.ToString();
							}
						}
							//축소시
						else if (p.Y - text.TextRectangle.Top > 10)
						{
							// When shrinking, the top moves by the difference between the new
							// length and the current height, and X moves by the change in the "I"
							// measurement.
							f = text.TextFont.ShowFont.Size -  1f;
							if (f <= minFontSize) f = minFontSize;
							while (f >= minFontSize)
							{
								if (text.TextRectangle.Top + (text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "1") - text.TextRectangle.Height) <= p.Y)
									break;
								f = f - 0.5f;
							}

							float y = text.TextRectangle.Y - (text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "1") - text.TextRectangle.Height);
							float x = text.TextRectangle.X - (text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "I") - text.GetAdjustedLength(text.Text, text.TextFont.ShowFont, "I"));

							text.TextRectangle = new RectangleF(x, y, text.TextRectangle.Width, text.TextRectangle.Height);
							text.TextFont.ShowFont = new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f);
							text.TextFont.FontSize = f.ToString();
						}
					}
				}

				// The top-center handle scales instead of changing the font. The pointer's
				// distance to the bottom edge over the unscaled height gives a zoom, rounded by
				// Estimate, that becomes YZOOM, and the rectangle takes that scaled height with
				// its bottom kept. Rotated text measures against the unscaled width, sets XZOOM
				// and moves its top to Bottom minus the scaled width, keeping its height.
				if (_Index == 2)
				{
					if (text.TextRotationAngle == RotationAngle.Rotation0 || text.TextRotationAngle == RotationAngle.Rotation180)
					{
						// With Bottom 200, pointer Y 80 and unscaled height 100, the ratio is
						// 120/100 = 1.2, already a 0.2 step, so YZOOM becomes 1.2 and the
						// rectangle spans Y 80 to 200.
						float zoom = Estimate(text.TextRectangle.Bottom - p.Y, text.TextSize.Height);
						if (!(zoom < 10 || zoom > 0.5f)) return;

						float aa = text.TextSize.Height * zoom;

						text.YZOOM = zoom;
						text.TextRectangle = new RectangleF(text.TextRectangle.X, text.TextRectangle.Bottom -aa, text.TextRectangle.Width, text.TextSize.Height * zoom);
					}
					else
					{
						float zoom = Estimate(text.TextRectangle.Bottom - p.Y, text.TextSize.Width);
						if (!(zoom < 10 || zoom > 0.5f)) return;

						float aa = text.TextSize.Width * zoom;

						text.XZOOM = zoom;
						text.TextRectangle = new RectangleF(text.TextRectangle.X, text.TextRectangle.Bottom - aa, text.TextRectangle.Width, text.TextRectangle.Height);
					}
				}


				// At the top-right handle, horizontal text grows once the pointer is more than 10
				// units right of the right edge, taking the first size whose length from the left
				// edge reaches the pointer. It shrinks once the pointer is more than 10 units left
				// of that edge. X stays, and Y shifts up by the growth of the "I" measurement.
				if (_Index == 3)
				{
					if (text.TextRotationAngle == RotationAngle.Rotation0 || text.TextRotationAngle == RotationAngle.Rotation180)
					{
						//확대시
						if (p.X - 10 > text.TextRectangle.Right)
						{
							f = text.TextFont.ShowFont.Size + 1f;
							if (f > maxfontSize) f = maxfontSize;
							while (f <= maxfontSize)
							{
								if (text.TextRectangle.Left + (text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "1")) >= p.X)
									break;
								f = f + 0.5f;
							}

							float x;
							float y;

							x = text.TextRectangle.X;
							y = text.TextRectangle.Y - (text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "I") - text.GetAdjustedLength(text.Text, text.TextFont.ShowFont, "I"));

							text.TextRectangle = new RectangleF(x, y, text.TextRectangle.Width, text.TextRectangle.Height);
							text.TextFont.ShowFont = new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style);
							text.TextFont.FontSize = f.ToString();
						}
							//축소시
						else if (p.X + 10 < text.TextRectangle.Right)
						{
							// When this loop runs out, f ends at 8 and that size is applied.
							f = text.TextFont.ShowFont.Size - 1f;
							if (f <= minFontSize) f = minFontSize;
							while (f > minFontSize)
							{
								if (text.TextRectangle.Left + (text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "1") - text.TextRectangle.Width) <= p.X)
									break;
								f = f - 0.5f;
							}
							float x;
							float y;

							x = text.TextRectangle.X;
							y = text.TextRectangle.Y - (text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "I") - text.GetAdjustedLength(text.Text, text.TextFont.ShowFont, "I"));

							text.TextRectangle = new RectangleF(x, y, text.TextRectangle.Width, text.TextRectangle.Height);
							text.TextFont.ShowFont = new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style);
							text.TextFont.FontSize = f.ToString();
						}
					}
					else
					{
						// Vertical text at this handle works from the top edge with the same
						// 10-unit dead zone, and the size the loop ends on is always applied.
						if (text.TextRectangle.Top - p.Y > 10)
						{
							f = text.TextFont.ShowFont.Size + 1f;
							if (f >= maxfontSize) f = maxfontSize;
							while (f <= maxfontSize)
							{
								if (text.TextRectangle.Top - (text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "1") - text.TextRectangle.Height) >= p.Y)
									break;
								f = f + 0.5f;

							}
							{
								float x;
								float y;

								x = text.TextRectangle.X;
								y = text.TextRectangle.Y - (text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "1") - text.TextRectangle.Height);

								text.TextRectangle = new RectangleF(x, y, text.TextRectangle.Width, text.TextRectangle.Height);
								text.TextFont.ShowFont = new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f);
								text.TextFont.FontSize = f.ToString();
							}

						}
							//축소시
						else if (p.Y - text.TextRectangle.Top > 10)
						{
							f = (float)(text.TextFont.ShowFont.Size - 1f);
							if (f <= minFontSize) f = minFontSize;
							while (f >= minFontSize)
							{
								if (text.TextRectangle.Top + (text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "1") - text.TextRectangle.Height) <= p.Y)
									break;
								f = (float)(f - 0.5f);
							}
							{
								float x;
								float y;

								x = text.TextRectangle.X;
								y = text.TextRectangle.Y - (text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "1") - text.TextRectangle.Height);

								text.TextRectangle = new RectangleF(x, y, text.TextRectangle.Width, text.TextRectangle.Height);
								text.TextFont.ShowFont = new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f);
								text.TextFont.FontSize = f.ToString();
							}
						}
					}

				}

				// At the left-center handle on horizontal text, the zoom is the pointer's distance
				// to the right edge over the unscaled width. The new width is laid out from the
				// fixed right edge and the zoom is stored as XZOOM. Right is read before X and
				// Width change, so za uses the old right edge.
				if (_Index == 4)
				{
					if (text.TextRotationAngle == RotationAngle.Rotation0 || text.TextRotationAngle == RotationAngle.Rotation180)
					{
						float zoom = Estimate(text.TextRectangle.Right - p.X, text.TextSize.Width);
						if (!(zoom < 10 || zoom > 0.5f)) return;

						float aa = text.TextSize.Width * zoom;
						float za = text.Right - aa;

						text.X = za;
						text.Width = aa;
						text.XZOOM = zoom;

					}
					else
					{
						// Rotated text sets YZOOM from the unscaled height and moves the rectangle
						// so its X is the right edge minus the scaled length, keeping its size.
						float zoom = Estimate(text.TextRectangle.Right - p.X, text.TextSize.Height);
						if (!(zoom < 10 || zoom > 0.5f)) return;

						float aa = text.TextSize.Height * zoom;

						text.YZOOM = zoom;

						text.TextRectangle = new RectangleF(text.TextRectangle.Right - aa, text.TextRectangle.Y, text.TextRectangle.Width, text.TextRectangle.Height);
					}
				}

				// The right-center handle keeps the left edge, and the width becomes the unscaled
				// width times the zoom. For rotated text the zoom is measured against the unscaled
				// height, the width is set to the unscaled width times that zoom, and the zoom
				// goes to YZOOM.
				if (_Index == 5)
				{
					if (text.TextRotationAngle == RotationAngle.Rotation0 || text.TextRotationAngle == RotationAngle.Rotation180)
					{
						float zoom = Estimate(p.X - text.TextRectangle.Left, text.TextSize.Width);
						if (!(zoom < 10 || zoom > 0.5f)) return;

						text.Width = text.TextSize.Width * zoom;
						text.XZOOM = zoom;
					}
					else
					{
						float zoom = Estimate(p.X - text.TextRectangle.Left, text.TextSize.Height);
						if (!(zoom < 10 || zoom > 0.5f)) return;

						text.Width = text.TextSize.Width * zoom;
						text.YZOOM = zoom;
					}
				}

				// At the bottom-left handle, horizontal text grows and shrinks like at the
				// top-left handle, with the right edge fixed. It writes the rectangle's X and the
				// font directly, so Y and the rectangle's size stay unchanged.
				if (_Index == 6)
				{
					if (text.TextRotationAngle == RotationAngle.Rotation0 || text.TextRotationAngle == RotationAngle.Rotation180)
					{
						//확대시
						if (text.TextRectangle.Left - p.X > 10)
						{
							f = text.TextFont.ShowFont.Size + 1f;
							if (f > maxfontSize) f = maxfontSize;
							while (f <= maxfontSize)
							{
								float widthDiff = text.TextRectangle.Right - text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "1") - p.X;
								if ((widthDiff < 5))
								{
									float x = text.TextRectangle.Right - text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "1");
									text.TextRectangle = new RectangleF(x, text.TextRectangle.Y, text.TextRectangle.Width, text.TextRectangle.Height);
									text.TextFont.ShowFont = new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style);
									text.TextFont.FontSize = f.ToString();
									break;
								}
								f = f + 0.5f;
							}
						}

							//축소시
						else if (text.TextRectangle.Left < p.X - 10)
						{
							// This shrink loop stops above 8; when it runs out, 8 is applied and
							// the left edge moves by the difference between the new length and the
							// current width.
							f = (float)(text.TextFont.ShowFont.Size - 1f);
							if (f <= minFontSize) f = minFontSize;
							while (f > minFontSize)
							{
								if (text.TextRectangle.Left + (text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "1") - text.TextRectangle.Width) <= p.X)
									break;
								f = (float)(f - 0.5f);
							}
							
							float x = text.TextRectangle.X - (text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "1") - text.TextRectangle.Width);

							text.TextRectangle = new RectangleF(x, text.TextRectangle.Y, text.TextRectangle.Width, text.TextRectangle.Height);
							text.TextFont.ShowFont = new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style);
							text.TextFont.FontSize = f.ToString();
						}
					}
					else
					{
						// Vertical text here uses a 15-unit dead zone past the bottom edge.
						// Growing takes the first size whose length from the top reaches the
						// pointer, and shrinking the first that falls back to it. Only X shifts,
						// by the change in the "I" measurement.
						if (p.Y - 15 > text.TextRectangle.Bottom)
						{
							f = text.TextFont.ShowFont.Size + 1f;
							if (f > maxfontSize) f = maxfontSize;
							while (f <= maxfontSize)
							{
								float heightDiff = text.TextRectangle.Top + text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "1") - p.Y;
								if (heightDiff >= 0)
								{
									break;
								}

								f = f + 0.5f;
							}


							float x;

							x = text.TextRectangle.X - (text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "I") - text.GetAdjustedLength(text.Text, text.TextFont.ShowFont, "I"));

							text.TextRectangle = new RectangleF(x, text.TextRectangle.Y, text.TextRectangle.Width, text.TextRectangle.Height);
							text.TextFont.ShowFont = new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f);
							text.TextFont.FontSize = f.ToString();
						}
							//축소시
						else if (p.Y + 15 < text.TextRectangle.Bottom)
						{
							f = (float)(text.TextFont.ShowFont.Size - 1f);
							if (f <= minFontSize) f = minFontSize;
							while (f >= minFontSize)
							{
								float heightDiff = text.TextRectangle.Top + text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "1") - p.Y;
								if (heightDiff <= 0)
								{
									break;
								}
								f = (float)(f - 0.5f);
							}

							float x;

							x = text.TextRectangle.X - (text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "I") - text.GetAdjustedLength(text.Text, text.TextFont.ShowFont, "I"));

							text.TextRectangle = new RectangleF(x, text.TextRectangle.Y, text.TextRectangle.Width, text.TextRectangle.Height);
							text.TextFont.ShowFont = new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f);
							text.TextFont.FontSize = f.ToString();
						}
					}
				}

				// The bottom-center handle keeps the top edge: YZOOM and Height come from the
				// pointer's distance to the top over the unscaled height; rotated text uses the
				// unscaled width and sets Width and XZOOM.
				if (_Index == 7)
				{
					if (text.TextRotationAngle == RotationAngle.Rotation0 || text.TextRotationAngle == RotationAngle.Rotation180)
					{
						float zoom = Estimate(p.Y - text.TextRectangle.Top, text.TextSize.Height);
						if (!(zoom < 10 || zoom > 0.5f)) return;
						text.YZOOM = zoom;
						text.Height = text.TextSize.Height * zoom;
					}
					else
					{
						float zoom = Estimate(p.Y - text.TextRectangle.Top, text.TextSize.Width);
						if (!(zoom < 10 || zoom > 0.5f)) return;

						text.Width = text.TextSize.Width * zoom;
						text.XZOOM = zoom;
					}
				}

				// The bottom-right handle changes only the font, with a 15-unit dead zone. Growth
				// starts half a point above the current size and takes the first size whose length
				// from the left edge reaches the pointer.
				if (_Index == 8)//우하단
				{
					if (text.TextRotationAngle == RotationAngle.Rotation0 || text.TextRotationAngle == RotationAngle.Rotation180)
					{
						if (p.X - 15 > text.TextRectangle.Right)
						{
							f = text.TextFont.ShowFont.Size + 0.5f;
							if (f > maxfontSize) f = maxfontSize;
							while (f <= maxfontSize)
							{
								float width = text.TextRectangle.Left + text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.Name, f, text.TextFont.ShowFont.Style), "1");
								if (width >= p.X)
									break;

								f = f + 0.5f;

							}

							text.TextFont.ShowFont = new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style);
							text.TextFont.FontSize = (f).ToString();
						}
						else if (p.X + 15 < text.TextRectangle.Right)
						{
							f = (float)(text.TextFont.ShowFont.Size - 1f);
							// A start at or below 8 (a current size of 9 or less) becomes 5 and
							// skips the loop, so the font is set to 5 points; otherwise the loop
							// ends at 8 at the lowest.
							if (f <= minFontSize) f = 5;
							while (f > minFontSize)
							{

								float width = text.TextRectangle.Left + text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "1");
								if (width <= p.X)
									break;

								f = (float)(f - 0.5f);
							}

							text.TextFont.ShowFont = new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style);
							text.TextFont.FontSize = (f).ToString();
						}
					}
					else
					{
						// Vertical text uses the top edge and the pointer's Y with the same
						// 15-unit dead zone, and the fonts built here get the regular style.
						if (p.Y - 15 > text.TextRectangle.Bottom)
						{
							f = text.TextFont.ShowFont.Size + 1f;
							if (f > maxfontSize) f = maxfontSize;
							while (f <= maxfontSize)
							{
								float width = text.TextRectangle.Top + text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "1");
								if (width >= p.Y)
									break;

								f = f + 0.5f;

							}
							text.TextFont.ShowFont = new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f);
							text.TextFont.FontSize = (f).ToString();
						}
						else if (p.Y + 15 < text.TextRectangle.Bottom)
						{
							f = text.TextFont.ShowFont.Size - 1f;
							if (f <= minFontSize) f = minFontSize;
							while (f > minFontSize)
							{

								float width = text.TextRectangle.Top + text.GetAdjustedLength(text.Text, new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f, text.TextFont.ShowFont.Style), "1");
								if (width <= p.Y)
									break;

								f = (float)(f - 0.5f);
							}

							text.TextFont.ShowFont = new System.Drawing.Font(text.TextFont.ShowFont.FontFamily, f);
							text.TextFont.FontSize = (f).ToString();
						}
					}
				}

			}
		}

		/// <summary>
		/// Turns a dragged length over an unscaled size into a zoom factor clamped to 0.5..10 and
		/// rounded to a multiple of 0.2, with a remainder above 0.1 rounding up. A ratio of 1.35
		/// has remainder 0.15 and becomes 1.4, and 1.25 has remainder 0.05 and becomes 1.2. Ratios
		/// below 0.5, including those from a negative length, are raised to 0.5 before rounding.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private float Estimate(float deffirenceLength, float width)
		{
			float zoomRatio = 0f;
			float tmpZoomRatio = float.Parse((deffirenceLength / width).ToString());

			if (tmpZoomRatio > 10)
				tmpZoomRatio = 10;
			else if (tmpZoomRatio < 0.5f)
				tmpZoomRatio = 0.5f;

			if (tmpZoomRatio % 0.2f == 0)
				zoomRatio = tmpZoomRatio;
			else
			{
				float remainder = tmpZoomRatio % 0.2f;
				if (remainder > 0.1f)
				{
					zoomRatio = tmpZoomRatio + (0.2f - remainder);
				}
				else
				{
					zoomRatio = tmpZoomRatio - remainder;
				}
			}

			return float.Parse(zoomRatio.ToString());
		}

		/// <summary>
		/// Resizes an AztecBarcode by stepping its SizeIndex one at a time and taking each size
		/// from CalculateSize, keeping the corner opposite the handle fixed. Only the pointer's X
		/// and the four corner handles are used. Growth stops before index 50 and shrinking at 0,
		/// and each loop ends once the pointer is within 5 units of the dragged edge.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResizeAztec(DrawItemBase o, PointF p, int _Index)
		{
			AztecBarcode aztec = o as AztecBarcode;
			// newSize starts as the current rectangle size and orgSize keeps the rectangle from
			// before this call, so every step is laid out from the original fixed corner.
			SizeF newSize = new SizeF(aztec.ItemRectangle.Width, aztec.ItemRectangle.Height);
			RectangleF orgSize = aztec.ItemRectangle;
			int tempSize = aztec.SizeIndex;

			if (_Index == 1)
			{
				if (p.X < aztec.ItemRectangle.X)
				{
					// Growing at the top-left: with X 100, width 40 and the pointer at 70, suppose
					// CalculateSize gives widths 50, 60 and 70 for the next indexes. The left edge
					// goes to 90, 80 and 70, and the loop stops when 75 is no longer left of it,
					// leaving the left edge at 70 with the bottom-right corner fixed.
					while (p.X + 5 < (orgSize.Right - newSize.Width))
					{
						tempSize++;
						// Reaching 50 leaves the loop before anything is applied, so the largest
						// index used is 49.
						if (tempSize >= 50)
							break;

						newSize = aztec.CalculateSize(tempSize);
						aztec.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
						aztec.SizeIndex = tempSize;
					}
				}
				else if (p.X > aztec.ItemRectangle.X)
				{
					// Shrinking mirrors growth: the index drops while the pointer is more than 5
					// units right of the left edge, never below 0.
					while (p.X - 5 > (orgSize.Right - newSize.Width))
					{
						if (tempSize <= 0)
							break;

						tempSize--;

						newSize = aztec.CalculateSize(tempSize);
						aztec.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
						aztec.SizeIndex = tempSize;
					}
				}
			}
			else if (_Index == 3)
			{
				// The top-right handle keeps the bottom-left corner and compares the pointer with
				// X plus the new width.
				if (p.X > aztec.ItemRectangle.Right)
				{
					while (p.X > (orgSize.X + newSize.Width + 5))
					{
						tempSize++;
						if (tempSize >= 50)
							break;

						newSize = aztec.CalculateSize(tempSize);
						aztec.ItemRectangle = new RectangleF(orgSize.X, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
						aztec.SizeIndex = tempSize;
					}
				}
				else if (p.X < aztec.ItemRectangle.Right)
				{
					while (p.X < (orgSize.X + newSize.Width - 5))
					{
						if (tempSize <= 0)
							break;

						tempSize--;

						newSize = aztec.CalculateSize(tempSize);
						aztec.ItemRectangle = new RectangleF(orgSize.X, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
						aztec.SizeIndex = tempSize;
					}
				}
			}
			else if (_Index == 6)
			{
				// The bottom-left handle keeps the top-right corner.
				if (p.X < aztec.ItemRectangle.X)
				{
					while (p.X + 5 < (orgSize.Right - newSize.Width))
					{
						tempSize++;
						if (tempSize >= 50)
							break;

						newSize = aztec.CalculateSize(tempSize);
						aztec.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Y, newSize.Width, newSize.Height);
						aztec.SizeIndex = tempSize;
					}
				}
				else if (p.X > aztec.ItemRectangle.X)
				{
					while (p.X - 5 > (orgSize.Right - newSize.Width))
					{
						if (tempSize <= 0)
							break;

						tempSize--;

						newSize = aztec.CalculateSize(tempSize);
						aztec.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Y, newSize.Width, newSize.Height);
						aztec.SizeIndex = tempSize;
					}
				}
			}
			else if (_Index == 8)
			{
				// The bottom-right handle keeps the top-left corner.
				if (p.X > aztec.ItemRectangle.Right)
				{
					while (p.X > (orgSize.X + newSize.Width + 5))
					{
						tempSize++;
						if (tempSize >= 50)
							break;

						newSize = aztec.CalculateSize(tempSize);
						aztec.ItemRectangle = new RectangleF(orgSize.X, orgSize.Y, newSize.Width, newSize.Height);
						aztec.SizeIndex = tempSize;
					}
				}
				else if (p.X < aztec.ItemRectangle.Right)
				{
					while (p.X < (orgSize.X + newSize.Width - 5))
					{
						if (tempSize <= 0)
							break;

						tempSize--;

						newSize = aztec.CalculateSize(tempSize);
						aztec.ItemRectangle = new RectangleF(orgSize.X, orgSize.Y, newSize.Width, newSize.Height);
						aztec.SizeIndex = tempSize;
					}
				}
			}
		}

		/// <summary>
		/// Resizes a LabelModel.BarcodeItem the same way as ResizeAztec, stepping SizeIndex within
		/// 0..49 with a 5-unit tolerance; orientations 0 and 180 follow the pointer's X, all others
		/// its Y.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResizeDataMatrix(DrawItemBase o, PointF p, int _Index)
		{
			LabelModel.BarcodeItem dataMatrix = o as LabelModel.BarcodeItem;
			if (((dataMatrix.Orientation == enumOrientation.OrRotation0) || (dataMatrix.Orientation == enumOrientation.OrRotation180)))
			{
				SizeF newSize = new SizeF(dataMatrix.ItemRectangle.Width, dataMatrix.ItemRectangle.Height);
				RectangleF orgSize = dataMatrix.ItemRectangle;
				int tempSize = dataMatrix.SizeIndex;

				if (_Index == 1)
				{
					if (p.X < dataMatrix.ItemRectangle.X)
					{
						while (p.X + 5 < (orgSize.Right - newSize.Width))
						{
							tempSize++;
							if (tempSize >= 50)
								break;

							newSize = dataMatrix.CalculateSize(tempSize);
							dataMatrix.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
							dataMatrix.SizeIndex = tempSize;
						}
					}
					else if (p.X > dataMatrix.ItemRectangle.X)
					{
						while (p.X - 5 > (orgSize.Right - newSize.Width))
						{
							if (tempSize <= 0)
								break;

							tempSize--;

							newSize = dataMatrix.CalculateSize(tempSize);
							dataMatrix.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
							dataMatrix.SizeIndex = tempSize;
						}
					}
				}
				else if (_Index == 3)
				{
					if (p.X > dataMatrix.ItemRectangle.Right)
					{
						while (p.X > (orgSize.X + newSize.Width + 5))
						{
							tempSize++;
							if (tempSize >= 50)
								break;

							newSize = dataMatrix.CalculateSize(tempSize);
							dataMatrix.ItemRectangle = new RectangleF(orgSize.X, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
							dataMatrix.SizeIndex = tempSize;
						}
					}
					else if (p.X < dataMatrix.ItemRectangle.Right)
					{
						while (p.X < (orgSize.X + newSize.Width - 5))
						{
							if (tempSize <= 0)
								break;

							tempSize--;

							newSize = dataMatrix.CalculateSize(tempSize);
							dataMatrix.ItemRectangle = new RectangleF(orgSize.X, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
							dataMatrix.SizeIndex = tempSize;
						}
					}
				}
				else if (_Index == 6)
				{
					if (p.X < dataMatrix.ItemRectangle.X)
					{
						while (p.X + 5 < (orgSize.Right - newSize.Width))
						{
							tempSize++;
							if (tempSize >= 50)
								break;

							newSize = dataMatrix.CalculateSize(tempSize);
							dataMatrix.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Y, newSize.Width, newSize.Height);
							dataMatrix.SizeIndex = tempSize;
						}
					}
					else if (p.X > dataMatrix.ItemRectangle.X)
					{
						while (p.X - 5 > (orgSize.Right - newSize.Width))
						{
							if (tempSize <= 0)
								break;

							tempSize--;

							newSize = dataMatrix.CalculateSize(tempSize);
							dataMatrix.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Y, newSize.Width, newSize.Height);
							dataMatrix.SizeIndex = tempSize;
						}
					}
				}
				else if (_Index == 8)
				{
					if (p.X > dataMatrix.ItemRectangle.Right)
					{
						while (p.X > (orgSize.X + newSize.Width + 5))
						{
							tempSize++;
							if (tempSize >= 50)
								break;

							newSize = dataMatrix.CalculateSize(tempSize);
							dataMatrix.ItemRectangle = new RectangleF(orgSize.X, orgSize.Y, newSize.Width, newSize.Height);
							dataMatrix.SizeIndex = tempSize;
						}
					}
					else if (p.X < dataMatrix.ItemRectangle.Right)
					{
						while (p.X < (orgSize.X + newSize.Width - 5))
						{
							if (tempSize <= 0)
								break;

							tempSize--;

							newSize = dataMatrix.CalculateSize(tempSize);
							dataMatrix.ItemRectangle = new RectangleF(orgSize.X, orgSize.Y, newSize.Width, newSize.Height);
							dataMatrix.SizeIndex = tempSize;
						}
					}
				}
			}
			else
			{
				// In other orientations newSize starts from CalculateSize for the current index
				// instead of the rectangle, and the handles compare Y with the top or bottom edge
				// while keeping the same fixed corners as above.
				System.Drawing.SizeF newSize = dataMatrix.CalculateSize(dataMatrix.SizeIndex);
				RectangleF orgSize = dataMatrix.ItemRectangle;
				int tempSize = dataMatrix.SizeIndex;

				if (_Index == 1)
				{
					if (p.Y < dataMatrix.ItemRectangle.Y)
					{
						while (p.Y + 5 < (orgSize.Bottom - newSize.Height))
						{
							tempSize++;
							if (tempSize >= 50)
								break;

							newSize = dataMatrix.CalculateSize(tempSize);
							dataMatrix.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
							dataMatrix.SizeIndex = tempSize;
						}
					}
					else if (p.Y > dataMatrix.ItemRectangle.Y)
					{
						while (p.Y - 5 > (orgSize.Bottom - newSize.Height))
						{
							if (tempSize <= 0)
								break;

							tempSize--;

							newSize = dataMatrix.CalculateSize(tempSize);
							dataMatrix.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
							dataMatrix.SizeIndex = tempSize;
						}
					}
				}
				else if (_Index == 3)
				{
					if (p.Y < dataMatrix.ItemRectangle.Y)
					{
						while (p.Y < orgSize.Bottom - newSize.Height - 5)
						{
							tempSize++;
							if (tempSize >= 50)
								break;

							newSize = dataMatrix.CalculateSize(tempSize);
							dataMatrix.ItemRectangle = new RectangleF(orgSize.X, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
							dataMatrix.SizeIndex = tempSize;
						}
					}
					else if (p.Y > orgSize.Y)
					{
						while (p.Y > orgSize.Bottom - newSize.Height + 5)
						{
							if (tempSize <= 0)
								break;

							tempSize--;

							newSize = dataMatrix.CalculateSize(tempSize);
							dataMatrix.ItemRectangle = new RectangleF(orgSize.X, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
							dataMatrix.SizeIndex = tempSize;
						}
					}
				}
				else if (_Index == 6)
				{
					// The bottom handles compare the pointer with the live rectangle's bottom,
					// which moves down as each larger size is applied, so the loop ends once the
					// bottom is within 5 units of the pointer.
					if (p.Y > dataMatrix.ItemRectangle.Bottom)
					{
						while (p.Y > (dataMatrix.ItemRectangle.Bottom + 5))
						{
							tempSize++;
							if (tempSize >= 50)
								break;

							newSize = dataMatrix.CalculateSize(tempSize);
							dataMatrix.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Y, newSize.Width, newSize.Height);
							dataMatrix.SizeIndex = tempSize;
						}
					}
					else if (p.Y < dataMatrix.ItemRectangle.Bottom)
					{
						while (p.Y < (dataMatrix.ItemRectangle.Bottom - 5))
						{
							if (tempSize <= 0)
								break;

							tempSize--;

							newSize = dataMatrix.CalculateSize(tempSize);
							dataMatrix.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Y, newSize.Width, newSize.Height);
							dataMatrix.SizeIndex = tempSize;
						}
					}
				}
				else if (_Index == 8)
				{
					if (p.Y > dataMatrix.ItemRectangle.Bottom)
					{
						while (p.Y > (dataMatrix.ItemRectangle.Bottom + 5))
						{
							tempSize++;
							if (tempSize >= 50)
								break;

							newSize = dataMatrix.CalculateSize(tempSize);
							dataMatrix.ItemRectangle = new RectangleF(orgSize.X, orgSize.Y, newSize.Width, newSize.Height);
							dataMatrix.SizeIndex = tempSize;
						}
					}
					else if (p.Y < dataMatrix.ItemRectangle.Bottom)
					{
						while (p.Y < (dataMatrix.ItemRectangle.Bottom - 5))
						{
							if (tempSize <= 0)
								break;

							tempSize--;

							newSize = dataMatrix.CalculateSize(tempSize);
							dataMatrix.ItemRectangle = new RectangleF(orgSize.X, orgSize.Y, newSize.Width, newSize.Height);
							dataMatrix.SizeIndex = tempSize;
						}
					}
				}
			}
		}

		/// <summary>
		/// Resizes a Barcodes3.BarcodeItem like ResizeAztec, using only X and the four corner
		/// handles, but with a 10-unit tolerance, so the pointer must be more than 10 units past
		/// the edge before the index changes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ResizeQRCode(DrawItemBase o, PointF p, int _Index)
		{
			Barcodes3.BarcodeItem qr = o as Barcodes3.BarcodeItem;
			System.Drawing.SizeF newSize = new SizeF(qr.ItemRectangle.Width, qr.ItemRectangle.Height);
			RectangleF orgSize = qr.ItemRectangle;
			int tempSize = qr.SizeIndex;

			if (_Index == 1)
			{
				if (p.X < qr.ItemRectangle.X)
				{
					while (p.X + 10 < (orgSize.Right - newSize.Width))
					{
						tempSize++;
						if (tempSize >= 50)
							break;
						newSize = qr.CalculateSize(tempSize);
						qr.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
						qr.SizeIndex = tempSize;
					}
				}
				else if (p.X > qr.ItemRectangle.X)
				{
					while (p.X - 10 > (orgSize.Right - newSize.Width))
					{
						if (tempSize <= 0)
							break;
						tempSize--;
						newSize = qr.CalculateSize(tempSize);
						qr.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
						qr.SizeIndex = tempSize;
					}
				}
			}
			else if (_Index == 3)
			{
				if (p.X > qr.ItemRectangle.Right)
				{
					while (p.X > (orgSize.X + newSize.Width + 10))
					{
						tempSize++;
						if (tempSize >= 50)
							break;
						newSize = qr.CalculateSize(tempSize);
						qr.ItemRectangle = new RectangleF(orgSize.X, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
						qr.SizeIndex = tempSize;
					}
				}
				else if (p.X < qr.ItemRectangle.Right)
				{
					while (p.X < (orgSize.X + newSize.Width - 10))
					{
						if (tempSize <= 0)
							break;
						tempSize--;
						newSize = qr.CalculateSize(tempSize);
						qr.ItemRectangle = new RectangleF(orgSize.X, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
						qr.SizeIndex = tempSize;
					}
				}
			}
			else if (_Index == 6)
			{
				if (p.X < qr.ItemRectangle.X)
				{
					while (p.X + 10 < (orgSize.Right - newSize.Width))
					{
						tempSize++;
						if (tempSize >= 50)
							break;
						newSize = qr.CalculateSize(tempSize);
						qr.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Y, newSize.Width, newSize.Height);
						qr.SizeIndex = tempSize;
					}
				}
				else if (p.X > qr.ItemRectangle.X)
				{
					while (p.X - 10 > (orgSize.Right - newSize.Width))
					{
						if (tempSize <= 0)
							break;
						tempSize--;
						newSize = qr.CalculateSize(tempSize);
						qr.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Y, newSize.Width, newSize.Height);
						qr.SizeIndex = tempSize;
					}
				}
			}
			else if (_Index == 8)
			{
				if (p.X > qr.ItemRectangle.Right)
				{
					while (p.X > (orgSize.X + newSize.Width + 10))
					{
						tempSize++;
						if (tempSize >= 50)
							break;
						newSize = qr.CalculateSize(tempSize);
						qr.ItemRectangle = new RectangleF(orgSize.X, orgSize.Y, newSize.Width, newSize.Height);
						qr.SizeIndex = tempSize;
					}
				}
				else if (p.X < qr.ItemRectangle.Right)
				{
					while (p.X < (orgSize.X + newSize.Width - 10))
					{
						if (tempSize <= 0)
							break;
						tempSize--;
						newSize = qr.CalculateSize(tempSize);
						qr.ItemRectangle = new RectangleF(orgSize.X, orgSize.Y, newSize.Width, newSize.Height);
						qr.SizeIndex = tempSize;
					}
				}
			}
		}

		/// <summary>
		/// Resizes a SMOEfiUhHawxtqbdfwn.BarcodeItem by SizeIndex and returns true when at least
		/// one new size was applied. Growing searches upward for the first index whose size passes
		/// the pointer and applies the index before it. Shrinking steps down while the pointer is
		/// more than 10 units inside. Orientations 0/180 use X and others use Y.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool ResizePDF417(SMOEfiUhHawxtqbdfwn.BarcodeItem o, PointF p, int _Index)
		{
			bool secReturn = false;
			if (((o.Orientation == enumOrientation.OrRotation0) || (o.Orientation == enumOrientation.OrRotation180)))
			{
				SizeF newSize = new SizeF(o.ItemRectangle.Width, o.ItemRectangle.Height);
				RectangleF orgSize = o.ItemRectangle;
				int tempSize = o.SizeIndex;

				if (_Index == 1)
				{
					if (p.X < o.ItemRectangle.X)
					{
						// The search starts at the current index. With Right 200, current index 3
						// of width 80, widths 100 and 120 for indexes 4 and 5, and the pointer at
						// 90, index 5's left edge (80) is the first past the pointer, so index 4
						// is applied and the left edge moves to 100. If no index below 50 passes,
						// nothing changes.
						do
						{
							newSize = o.CalculateSize(tempSize);
							if (p.X > orgSize.Right - newSize.Width)
							{
								newSize = o.CalculateSize(tempSize - 1);
								o.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
								o.SizeIndex = tempSize - 1;
								secReturn = true;
								break;
							}

							tempSize++;

						} while (tempSize < 50);
					}
					else if (p.X > o.ItemRectangle.X)
					{
						// Each shrink step applies the smaller size from the fixed bottom-right
						// corner and sets the result flag.
						while (p.X - 10 > (orgSize.Right - newSize.Width))
						{
							if (tempSize <= 0)
								break;

							tempSize--;

							newSize = o.CalculateSize(tempSize);
							o.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
							o.SizeIndex = tempSize;
							secReturn = true;
						}

					}
				}
				else if (_Index == 3)
				{
					if (p.X > o.ItemRectangle.Right)
					{
						do
						{
							newSize = o.CalculateSize(tempSize);
							if (p.X < (newSize.Width + orgSize.X))
							{
								newSize = o.CalculateSize(tempSize - 1);
								o.ItemRectangle = new RectangleF(orgSize.X, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
								o.SizeIndex = tempSize - 1;
								secReturn = true;
								break;
							}

							tempSize++;

						} while (tempSize < 50);
					}
					else if (p.X < o.ItemRectangle.Right)
					{
						while (p.X < (orgSize.X + newSize.Width - 10))
						{
							if (tempSize <= 0)
								break;

							tempSize--;

							newSize = o.CalculateSize(tempSize);
							o.ItemRectangle = new RectangleF(orgSize.X, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
							o.SizeIndex = tempSize;
							secReturn = true;
						}
					}
				}
				else if (_Index == 6)
				{
					if (p.X < o.ItemRectangle.X)
					{
						do
						{
							newSize = o.CalculateSize(tempSize);
							if (p.X > orgSize.Right - newSize.Width)
							{
								newSize = o.CalculateSize(tempSize - 1);
								o.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Y, newSize.Width, newSize.Height);
								o.SizeIndex = tempSize - 1;
								secReturn = true;
								break;
							}

							tempSize++;

						} while (tempSize < 50);
					}
					else if (p.X > o.ItemRectangle.X)
					{
						while (p.X - 10 > (orgSize.Right - newSize.Width))
						{
							if (tempSize <= 0)
								break;

							tempSize--;

							newSize = o.CalculateSize(tempSize);
							o.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Y, newSize.Width, newSize.Height);
							o.SizeIndex = tempSize;
							secReturn = true;
						}
					}
				}
				else if (_Index == 8)
				{
					if (p.X > o.ItemRectangle.Right)
					{
						do
						{

							newSize = o.CalculateSize(tempSize);
							if (p.X < (newSize.Width + orgSize.X))
							{
								newSize = o.CalculateSize(tempSize - 1);
								o.ItemRectangle = new RectangleF(orgSize.X, orgSize.Y, newSize.Width, newSize.Height);
								o.SizeIndex = tempSize - 1;
								secReturn = true;
								break;
							}

							tempSize++;
						} while (tempSize < 50);

					}
					else if (p.X < o.ItemRectangle.Right)
					{
						while (p.X < (orgSize.X + newSize.Width - 10))
						{
							if (tempSize <= 0)
								break;

							tempSize--;

							newSize = o.CalculateSize(tempSize);
							o.ItemRectangle = new RectangleF(orgSize.X, orgSize.Y, newSize.Width, newSize.Height);
							o.SizeIndex = tempSize;
							secReturn = true;
						}
					}
				}
			}
			else
			{
				// Other orientations use Y: the top handles keep the bottom edge, and the bottom
				// handles compare with the live rectangle, whose Y stays at the original top.
				Size newSize = o.CalculateSize(o.SizeIndex);
				RectangleF orgSize = o.ItemRectangle;
				int tempSize = o.SizeIndex;

				if (_Index == 1)
				{
					if (p.Y < o.ItemRectangle.Y)
					{
						do
						{
							newSize = o.CalculateSize(tempSize);
							if (p.Y > orgSize.Bottom - newSize.Height)
							{
								newSize = o.CalculateSize(tempSize - 1);
								o.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
								o.SizeIndex = tempSize - 1;
								secReturn = true;
								break;
							}

							tempSize++;

						} while (tempSize < 50);
					}
					else if (p.Y > o.ItemRectangle.Y)
					{
						while (p.Y - 10 > (orgSize.Bottom - newSize.Height))
						{
							if (tempSize <= 0)
								break;

							tempSize--;

							newSize = o.CalculateSize(tempSize);
							o.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
							o.SizeIndex = tempSize;
							secReturn = true;
						}

					}
				}
				else if (_Index == 3)
				{
					if (p.Y < o.ItemRectangle.Y)
					{
						do
						{
							newSize = o.CalculateSize(tempSize);
							if (p.Y > orgSize.Bottom - newSize.Height)
							{
								newSize = o.CalculateSize(tempSize - 1);
								o.ItemRectangle = new RectangleF(orgSize.X, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
								o.SizeIndex = tempSize - 1;
								secReturn = true;
								break;
							}

							tempSize++;

						} while (tempSize < 50);
					}
					else if (p.Y > orgSize.Y)
					{
						while (p.Y > orgSize.Bottom - newSize.Height + 10)
						{
							if (tempSize <= 0)
								break;

							tempSize--;

							newSize = o.CalculateSize(tempSize);
							o.ItemRectangle = new RectangleF(orgSize.X, orgSize.Bottom - newSize.Height, newSize.Width, newSize.Height);
							o.SizeIndex = tempSize;
							secReturn = true;
						}
					}
				}
				else if (_Index == 6)
				{
					if (p.Y > o.ItemRectangle.Bottom)
					{
						do
						{

							newSize = o.CalculateSize(tempSize);
							if (p.Y < o.ItemRectangle.Y + newSize.Height)
							{
								newSize = o.CalculateSize(tempSize - 1);
								o.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Y, newSize.Width, newSize.Height);
								o.SizeIndex = tempSize - 1;
								secReturn = true;
								break;
							}

							tempSize++;
						} while (tempSize < 50);


					}
					else if (p.Y < o.ItemRectangle.Bottom)
					{
						while (p.Y < o.ItemRectangle.Bottom - 10)
						{
							if (tempSize <= 0)
								break;

							tempSize--;

							newSize = o.CalculateSize(tempSize);
							o.ItemRectangle = new RectangleF(orgSize.Right - newSize.Width, orgSize.Y, newSize.Width, newSize.Height);
							o.SizeIndex = tempSize;
							secReturn = true;
						}
					}
				}
				else if (_Index == 8)
				{
					if (p.Y > o.ItemRectangle.Bottom)
					{
						do
						{

							newSize = o.CalculateSize(tempSize);
							if (p.Y < o.ItemRectangle.Y + newSize.Height)
							{
								newSize = o.CalculateSize(tempSize - 1);
								o.ItemRectangle = new RectangleF(orgSize.X, orgSize.Y, newSize.Width, newSize.Height);
								o.SizeIndex = tempSize - 1;
								secReturn = true;
								break;
							}

							tempSize++;

						} while (tempSize < 50);

					}
					else if (p.Y < o.ItemRectangle.Bottom)
					{
						while (p.Y < o.ItemRectangle.Bottom - 10)
						{
							if (tempSize <= 0)
								break;

							tempSize--;

							newSize = o.CalculateSize(tempSize);
							o.ItemRectangle = new RectangleF(orgSize.X, orgSize.Y, newSize.Width, newSize.Height);
							o.SizeIndex = tempSize;
							secReturn = true;
						}
					}
				}
			}
			// False means no size was applied, which also covers every handle number other than 1,
			// 3, 6 and 8.
			return secReturn;
		}
	}
}
