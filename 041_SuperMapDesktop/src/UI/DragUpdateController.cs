/*
 * Implements fill-handle dragging on a SuperGrid: pressing the left button on the bottom-right
 * part of the source range's end cell starts a drag, mouse moves stretch a target range along
 * rows, and releasing applies the update through the grid's DragUpdateModel. Drag state lives on
 * that model (IsDragUpdating, SourceRange, TargetRange), while this controller keeps auto-scroll
 * state. During a drag a 100 ms timer scrolls the grid toward the pointer and replays the last
 * mouse move so the target follows the scrolled content. Escape, mouse up, or a press away from
 * the handle end the drag and stop the timer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Models;

namespace SuperMap.Desktop.UI
{
    class DragUpdateController : ControllerBase
    {
        /// <summary>
        /// Cross cursor applied over the fill handle and during a drag, and reset elsewhere.
        /// </summary>
        private MouseCursor DragCursor = new MouseCursor(Cursors.Cross, false);
        private System.Windows.Forms.Timer m_ScrollTimer = null;
        /// <summary>
        /// Scroll-tracking state: set by BeginScrollTracking and cleared by EndScrollTracking; the
        /// captured sender and arguments are the move the timer replays.
        /// </summary>
        private GridVirtual m_CapturedGrid = null;
        private CellContext m_CapturedMouseMoveSender = CellContext.Empty;
        private MouseEventArgs m_CapturedMouseMoveEventArgs = null;

        public override void OnKeyDown(CellContext sender, KeyEventArgs e)
        {
            base.OnKeyDown(sender, e);

            // 仅在按下Escape键时起作用
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                // Escape cancels without applying: the flag is cleared, the model refreshed,
                // scrolling stopped and the grid repainted.
                SuperGrid sourceGrid = sender.Grid as SuperGrid;
                // Assumes the grid is a SuperGrid whose model chain includes a DragUpdateModel.
                DragUpdateModel model = sourceGrid.Model.FindModel(typeof(DragUpdateModel)) as DragUpdateModel;
                model.IsDragUpdating = false;
                model.RefreshData();
                EndScrollTracking();
                sourceGrid.Invalidate();
            }
        }

        public override void OnMouseDown(CellContext sender, MouseEventArgs e)
        {
            base.OnMouseDown(sender, e);

            SuperGrid sourceGrid = (sender.Grid as SuperGrid);
            DragUpdateModel model = sourceGrid.Model.FindModel(typeof(DragUpdateModel)) as DragUpdateModel;

            // With no source range there is no handle to grab, so any press ends dragging.
            if (model.SourceRange != Range.Empty)
            {
                Position position = model.SourceRange.End;
                Rectangle cellRect = sender.Grid.PositionToRectangle(position);

                Point mousePoint = new Point(e.X, e.Y);
                // Classifies where the pointer lies within the end cell's rectangle; only the
                // RightBottom part counts as the handle, and only with the left button.
                DevAge.Drawing.RectanglePartType part = SuperGridDefault.LogicalBorder.GetPointPartType(cellRect, mousePoint);

                if (e.Button == MouseButtons.Left &&
                    part == DevAge.Drawing.RectanglePartType.RightBottom)
                {
                    model.IsDragUpdating = true;
                    BeginScrollTracking(sourceGrid);
                }
                else
                {
                    model.IsDragUpdating = false;
                    EndScrollTracking();
                }
            }
            else
            {
                model.IsDragUpdating = false;
                EndScrollTracking();
            }
        }

        public override void OnMouseUp(CellContext sender, MouseEventArgs e)
        {
            base.OnMouseUp(sender, e);

            SuperGrid grid = (sender.Grid as SuperGrid);
            DragUpdateModel model = grid.Model.FindModel(typeof(DragUpdateModel)) as DragUpdateModel;

            if (model.IsDragUpdating)
            {
                // Ctrl selects reverse fill and Shift the other fill mode, each only when the
                // grid's SpecialKeys includes that key; Control.ModifierKeys reads the keyboard at
                // release time, not at the press.
                bool isReverseFill = ((Control.ModifierKeys & Keys.Control) == Keys.Control && (grid.SpecialKeys & GridSpecialKeys.Control) == GridSpecialKeys.Control);
                bool isLenzonFill = ((Control.ModifierKeys & Keys.Shift) == Keys.Shift && (grid.SpecialKeys & GridSpecialKeys.Shift) == GridSpecialKeys.Shift);

                model.Update(isReverseFill, isLenzonFill);
                // After the update the target range becomes the selection, so the filled cells are
                // highlighted.
                grid.Selection.SelectRange(model.TargetRange, true);
            }
            // Reset runs on every mouse up, dragging or not, so neither the flag nor the timer
            // outlives the button press.
            model.IsDragUpdating = false;
            model.RefreshData();
            EndScrollTracking();
            grid.Invalidate();
        }


        public override void OnMouseMove(SourceGrid.CellContext sender, MouseEventArgs e)
        {
            // A real mouse move supersedes the captured one; it is cleared here and captured again
            // below if this move still extends the drag.
            if (m_CapturedGrid != null && m_CapturedMouseMoveEventArgs != null)
            {
                m_CapturedMouseMoveSender = CellContext.Empty;
                m_CapturedMouseMoveEventArgs = null;
            }

            base.OnMouseMove(sender, e);

            SuperGrid sourceGrid = (sender.Grid as SuperGrid);
            MouseSelection mouseSelection = sourceGrid.Controller.FindController(typeof(MouseSelection)) as MouseSelection;

            if (DragUpdateModel.CanDragUpdate(sourceGrid))
            {
                DragUpdateModel model = sourceGrid.Model.FindModel(typeof(DragUpdateModel)) as DragUpdateModel;
                Range sourceRange = model.SourceRange;
                Position position = sourceRange.End;
                Rectangle cellRect = sender.Grid.PositionToRectangle(position);

                Point mousePoint = new Point(e.X, e.Y);
                DevAge.Drawing.RectanglePartType part = SuperGridDefault.LogicalBorder.GetPointPartType(cellRect, mousePoint);

                // Over the handle or mid-drag: show the cross cursor and disable MouseSelection so
                // the drag does not also change the grid selection.
                if (part == DevAge.Drawing.RectanglePartType.RightBottom || model.IsDragUpdating)
                {
                    DragCursor.ApplyCursor(sender, e);

                    if (mouseSelection != null)
                    {
                        mouseSelection.Enabled = false;
                    }

                    if (model.IsDragUpdating)
                    {
                        // Visible scrollable bounds used to clamp the target cell when the pointer
                        // leaves the grid or the scrollable area.
                        Nullable<int> lastRow = sender.Grid.Rows.LastVisibleScrollableRow;
                        Nullable<int> lastColumn = sender.Grid.Columns.LastVisibleScrollableColumn;
                        Nullable<int> firstRow = sender.Grid.Rows.FirstVisibleScrollableRow;
                        Nullable<int> firstColumn = sender.Grid.Columns.FirstVisibleScrollableColumn;

                        Nullable<int> activeRow = sender.Grid.Rows.RowAtPoint(e.Y);
                        Nullable<int> activeColumn = sender.Grid.Columns.ColumnAtPoint(e.X);

                        // Outside any row, a negative Y maps to the first visible scrollable row
                        // and anything else to the last; dragging to Y = -5 targets
                        // FirstVisibleScrollableRow.
                        if (activeRow == null)
                        {
                            if (e.Y < 0)
                            {
                                activeRow = firstRow;
                            }
                            else
                            {
                                activeRow = lastRow;
                            }
                        }
                        if (activeColumn == null)
                        {
                            if (e.X < 0)
                            {
                                activeColumn = firstColumn;
                            }
                            else
                            {
                                activeColumn = lastColumn;
                            }
                        }
                        // Both stay null only when the grid reports no visible scrollable row or
                        // column, leaving nothing to target.
                        if (activeColumn == null || activeRow == null)
                        {
                            return;
                        }
                        if (lastRow != null && activeRow > lastRow)
                        {
                            activeRow = lastRow;
                        }
                        if (lastColumn != null && activeColumn > lastColumn)
                        {
                            activeColumn = lastColumn;
                        }
                        if (firstRow != null)
                        {
                            if (activeRow < firstRow && activeRow != null)
                            {
                                activeRow = firstRow;
                            }
                        }
                        if (firstColumn != null)
                        {
                            if (activeColumn < firstColumn && activeColumn != null)
                            {
                                activeColumn = firstColumn;
                            }
                        }

                        Position pos = new Position((int)activeRow, (int)activeColumn);

                        // The pointer's cell must have the same position type as the active cell,
                        // such as a scrollable cell versus a fixed one, or the move is ignored.
                        if (sender.Grid.GetPositionType(pos) != sender.Grid.GetPositionType(sender.Grid.Selection.ActivePosition))
                        {
                            return;
                        }

                        // The target spans rows only, in the source's start column: below the
                        // start row it runs from the source start down to the pointer row, above
                        // it from the pointer row to the source end. Example: source (5,2)-(6,2)
                        // with pointer row 9 gives (5,2)-(9,2); pointer row 3 gives (3,2)-(6,2). A
                        // pointer on the start row leaves the previous target unchanged.
                        if (pos.Row > model.SourceRange.Start.Row)
                        {
                            model.TargetRange = new Range(model.SourceRange.Start, new Position(pos.Row, model.SourceRange.Start.Column));
                        }
                        else if (pos.Row < model.SourceRange.Start.Row)
                        {
                            model.TargetRange = new Range(new Position(pos.Row, model.SourceRange.Start.Column), model.SourceRange.End);
                        }
                        sourceGrid.Invalidate();
                        if (m_CapturedGrid != null)
                        {
                            // Kept only while scroll tracking is active, so the timer can replay
                            // this move after scrolling.
                            m_CapturedMouseMoveSender = sender;
                            m_CapturedMouseMoveEventArgs = e;
                        }
                    }
                }
                else
                {
                    // Off the handle and not dragging: restore the cursor and let MouseSelection
                    // work again.
                    DragCursor.ResetCursor(sender, e);
                    if (mouseSelection != null)
                    {
                        mouseSelection.Enabled = true;
                    }
                }
            }
            else
            {
                DragCursor.ResetCursor(sender, e);
                if (mouseSelection != null)
                {
                    mouseSelection.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The timer is created once and reused; later calls only re-enable it and capture the new
        /// grid.
        /// </summary>
        void BeginScrollTracking(GridVirtual grid)
        {
            m_CapturedGrid = grid;
            if (m_ScrollTimer == null)
            {
                m_ScrollTimer = new Timer();
                // 100 ms gives about ten scroll steps per second while the button is held.
                m_ScrollTimer.Interval = 100;
                m_ScrollTimer.Tick += new EventHandler(mScrollTimer_Tick);
            }
            m_ScrollTimer.Enabled = true;
        }
        /// <summary>
        /// Disables the timer without disposing it, so BeginScrollTracking can re-enable the same
        /// instance.
        /// </summary>
        void EndScrollTracking()
        {
            if (m_ScrollTimer != null)
            {
                m_ScrollTimer.Enabled = false;
            }
            m_CapturedGrid = null;
            m_CapturedMouseMoveEventArgs = null;
            m_CapturedMouseMoveSender = CellContext.Empty;
        }

        /// <summary>
        /// Each tick scrolls toward the current pointer and, when a drag move was captured, replays
        /// it at the current pointer position so the target range keeps up with content scrolling
        /// under a still mouse.
        /// </summary>
        void mScrollTimer_Tick(object sender, EventArgs e)
        {
            if (m_CapturedGrid == null)
            {
                return;
            }
            if (m_CapturedGrid.IsDisposed)
            {
                this.EndScrollTracking();
                return;
            }
            // Disposal or loss of focus ends tracking, so the timer stops scrolling a grid the
            // user has left.
            if (!m_CapturedGrid.Focused)
            {
                this.EndScrollTracking();
                return;
            }

            Point mousePos = m_CapturedGrid.PointToClient(Control.MousePosition);
            m_CapturedGrid.ScrollOnPoint(mousePos);
            if (m_CapturedMouseMoveEventArgs != null)
            {
                OnMouseMove(m_CapturedMouseMoveSender, new MouseEventArgs(m_CapturedMouseMoveEventArgs.Button, m_CapturedMouseMoveEventArgs.Clicks, mousePos.X, mousePos.Y, m_CapturedMouseMoveEventArgs.Delta));
            }
        }
    }
}
