/*
 * Handles mouse input on the grid's column header cells. A left press selects full columns: a
 * single column, a Ctrl toggle or a Shift range. A press on the right border sets the column's
 * width type to None, and a press inside the filter button draws it as pressed. Dragging with the
 * left button extends the full-column selection from the pressed header to the column under the
 * pointer. Hover, leave and release set the filter button to Normal or Hot through
 * SetFilterViewState.
 */
using System;
using System.Collections.Generic;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells;
using System.Windows.Forms;
using SourceGrid;
using System.Drawing;
using DevAge.Drawing;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// ColumnHeader的控制器
	/// </summary>
	class SuperGridColumnHeaderController : ControllerBase
	{
		/// <summary>
		/// Receives the pointer's distance from the border, as an out value of GetPointPartType in
		/// OnMouseDown.
		/// </summary>
		float m_distanceFromBorder = 0;
		//拓展功能，记录拖动表头的位置
		Position m_dragMousePostion;

		/// <summary>
		/// 只有表头被点击的话才会选择一整行或者一整列
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void OnMouseDown(SourceGrid.CellContext sender, MouseEventArgs e)
		{
			// Only column header cells are handled; any other cell returns before selection is
			// touched.
			if (sender.Cell is SuperGridColumnHeader == false)
			{
				return;
			}

			if (e.Button != MouseButtons.Left)
				return;

			//拓展功能，记录拖动
			m_dragMousePostion = sender.Grid.MouseCellPosition;
            
			#region Determino se devo fare il resize

            Rectangle r = sender.Grid.PositionToRectangle(sender.Position);
			Point p = new Point(e.X, e.Y);

			// Finds which part of the header rectangle was pressed; only RightBorder is treated
			// specially.
			RectanglePartType pointPosition = SuperGridDefault.LogicalBorder.GetPointPartType(r, p, out m_distanceFromBorder);

			// A right-border press changes no selection. The column's width type is forced to None
			// before returning.
			if (pointPosition == RectanglePartType.RightBorder)
			{
				//做自动调整列宽
				SuperGrid grid = sender.Grid as SuperGrid;
				Position position = sender.Grid.PositionAtPoint(new Point(e.X, e.Y));
				// The point is turned into a cell range, so a spanned header uses its start
				// column.
				Range cellRange = grid.PositionToCellRange(position);
				if (grid.Columns[cellRange.Start.Column].ColumnWidthType != SourceGrid.ColumnWidthType.None)
				{
					grid.Columns[cellRange.Start.Column].ColumnWidthType = SourceGrid.ColumnWidthType.None;
				}
				return;
			}
            
			#endregion

			SuperGrid superGrid = sender.Grid as SuperGrid;
            superGrid.Focus();
            
            SuperGridColumnHeaderView superGridColumnHeaderView = sender.Cell.View as SuperGridColumnHeaderView;
            
			//是否按住ctrl
			bool isHoldingCtrl = (Control.ModifierKeys & Keys.Control) == Keys.Control;
			//是否按住了SHIFT
			bool isHoldingShift = (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
			// The filter button is only checked when no modifier is held. With Ctrl or Shift, a
			// press over the button still changes the selection.
			if (superGridColumnHeaderView.FilterEnabled && isHoldingCtrl == false && isHoldingShift == false)
			{
				RectangleF drawArea = superGridColumnHeaderView.FilterView.DrawingArea;
				Rectangle roundedRectangle = Rectangle.Round(drawArea);
				if (roundedRectangle.Contains(e.Location) == true)
				{
					// A press inside the filter area only changes the button's look and leaves the
					// selection unchanged.
					SetFilterViewState(sender, superGridColumnHeaderView.FilterView, DevAge.Drawing.ButtonStyle.Pressed);
				}
				else
				{
					superGrid.SelectedFullColumns = new int[] { sender.Position.Column };
				}
			}
			else 
			{
				//ctrl键与shift键的处理
				if (isHoldingCtrl)
				{
					// Ctrl toggles the clicked column in a copy of the full selection, then
					// assigns the whole array back. Example: {2,4} clicking 4 gives {2}.
					List<int> cols=new List<int>(superGrid.SelectedFullColumns);
					if (cols.Contains(sender.Position.Column) == false)
					{
						cols.Add(sender.Position.Column);
					}
					else
					{
						cols.Remove(sender.Position.Column);
					}
					superGrid.SelectedFullColumns=cols.ToArray();
				}
				else if(isHoldingShift)
				{
					// The Shift anchor is the first selected column, or the first non-fixed column
					// when nothing is selected. The target is clamped to FixedColumns. Example:
					// FixedColumns 1, SelectedColumns [5], clicking column 2 gives range (2,5).
					int columnStart = superGrid.FixedColumns;
					int columnEnd = sender.Position.Column < superGrid.FixedColumns ? superGrid.FixedColumns : sender.Position.Column;
					if (superGrid.SelectedColumns.Length != 0)
					{
						columnStart = superGrid.SelectedColumns[0];
					}

					// The range is always passed lower end first.
					if (columnStart < columnEnd)
					{
						superGrid.SelectedFullColumnsRange(columnStart, columnEnd);
					}
					else
					{
						superGrid.SelectedFullColumnsRange(columnEnd, columnStart);
					}
				}
				else
				{
					superGrid.SelectedFullColumns = new int[] { sender.Position.Column };
				}
			}
			
		}

		public override void OnMouseEnter(SourceGrid.CellContext sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// 移动的时候进行拖动
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param> 
		public override void OnMouseMove(SourceGrid.CellContext sender, MouseEventArgs e)
		{
			SuperGridColumnHeader superGridColumnHeader = sender.Cell as SuperGridColumnHeader;
			// While a column width is being resized, the move is ignored so the selection stays
			// put.
			Resizable resizable =superGridColumnHeader.FindController(typeof(Resizable)) as Resizable;
			if (resizable != null && resizable.IsWidthResizing)
			{
				return;
			}
			//按住鼠标左键
			//拖动
			SuperGrid superGrid = sender.Grid as SuperGrid;
			SuperGridColumnHeaderView superGridColumnHeaderView = sender.Cell.View as SuperGridColumnHeaderView;
			bool isHoldingCtrl = (Control.ModifierKeys & Keys.Control) == Keys.Control;
			bool isHoldingShift = (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
			// Drag selection needs the left button held with no modifiers; otherwise the move only
			// updates the filter button's hover look.
			if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left && isHoldingCtrl==false && isHoldingShift == false)
			{
				Position position = sender.Grid.PositionAtPoint(e.Location);
				// Comparing with the last recorded column recomputes the range only when the
				// pointer enters a new column.
				if (m_dragMousePostion.Column != position.Column)
				{
					if (position != Position.Empty)
					{
						// Example: press on column 3 and move to 6, which gives range (3,6); move
						// back to 2, which gives range (2,3).
						if (position.Column >= sender.Position.Column)
						{
							// The end is clamped to the last column index.
							int columnEnd = position.Column > superGrid.Columns.Count - 1 ? superGrid.Columns.Count - 1 : position.Column;
							superGrid.SelectedFullColumnsRange(sender.Position.Column, columnEnd);
						}
						else if (position.Column < sender.Position.Column)
						{
							// A start inside the fixed columns is replaced by 1. Example: pressing
							// column 3 and moving to column 0 gives range (1,3).
							int columnStart = position.Column < superGrid.FixedColumns ? 1 : position.Column;
							superGrid.SelectedFullColumnsRange(columnStart, sender.Position.Column);
						}
						// The new column is recorded so the next move compares against it.
						m_dragMousePostion = position;
					}
				}					
			}
			//具有过滤器
			else if (superGridColumnHeaderView.FilterEnabled)
			{
				RectangleF drawArea = superGridColumnHeaderView.FilterView.DrawingArea;
				Rectangle roundedRectangle = Rectangle.Round(drawArea);
				// Inside the button the state is Hot, outside it is Normal, giving hover feedback.
				if (roundedRectangle.Contains(e.Location) == true)
				{
					SetFilterViewState(sender, superGridColumnHeaderView.FilterView, DevAge.Drawing.ButtonStyle.Hot);
				}
				else
				{
					SetFilterViewState(sender, superGridColumnHeaderView.FilterView, DevAge.Drawing.ButtonStyle.Normal);
				}
			}
		}

		public override void OnMouseLeave(SourceGrid.CellContext sender, EventArgs e)
		{
			SuperGridColumnHeaderView superGridColumnHeaderView = sender.Cell.View  as SuperGridColumnHeaderView;
            
			// Leaving the cell always clears any hover or pressed look.
			if (superGridColumnHeaderView.FilterEnabled)
			{
				SetFilterViewState(sender, superGridColumnHeaderView.FilterView, DevAge.Drawing.ButtonStyle.Normal);
			}
		}

		/// <summary>
		/// 鼠标释放
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void OnMouseUp(SourceGrid.CellContext sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;
            
			SuperGridColumnHeaderView superGridColumnHeaderView = sender.Cell.View as SuperGridColumnHeaderView;
            
			// A release over the button returns it from Pressed to Hot; a release elsewhere
			// returns it to Normal.
			if (superGridColumnHeaderView.FilterEnabled)
			{
				RectangleF drawArea = superGridColumnHeaderView.FilterView.DrawingArea;
				Rectangle roundedRectangle = Rectangle.Round(drawArea);
				if (roundedRectangle.Contains(e.Location) == true)
				{
					SetFilterViewState(sender, superGridColumnHeaderView.FilterView, DevAge.Drawing.ButtonStyle.Hot);
				}
				else
				{
					SetFilterViewState(sender, superGridColumnHeaderView.FilterView, DevAge.Drawing.ButtonStyle.Normal);
				}
			}
		}
        
		/// <summary>
		/// 设置Filter的state
		/// </summary>
		/// <param name="cellContext">单元格</param>
		/// <param name="filterView">filterview</param>
		/// <param name="desState">设计的状态</param>
		private void SetFilterViewState(CellContext cellContext, FilterHeaderViewElement filterView, DevAge.Drawing.ButtonStyle desState)
		{
			// The cell is written and invalidated only on a real change, so repeated mouse moves
			// do not repaint it.
			if (filterView.State != desState)
			{
				filterView.State = desState;
				cellContext.Grid.InvalidateCell(cellContext.Position);
			}
		}

	}
}
