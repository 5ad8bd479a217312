// Stands in for SourceGrid.Cells.Controllers.MouseSelection (grid library not available): the grid controller that selects cells with the mouse (click, Shift, Ctrl, drag).
using System.Windows.Forms;

namespace SourceGrid.Cells.Controllers
{
    internal class MouseSelection : ControllerBase
    {
        private bool m_enabled = true;
        private bool m_dragging;

        public bool Enabled
        {
            get { return m_enabled; }
            set
            {
                m_enabled = value;
                if (!value)
                    m_dragging = false;
            }
        }

        private static bool IsResizing(CellContext sender)
        {
            Resizable resizable = sender.Cell.FindController(typeof(Resizable)) as Resizable;
            return (resizable != null && (resizable.IsWidthResizing || resizable.IsHeightResizing))
                || sender.Grid.Cursor == Cursors.VSplit || sender.Grid.Cursor == Cursors.HSplit;
        }

        public override void OnMouseDown(CellContext sender, MouseEventArgs e)
        {
            if (!m_enabled || e.Button != MouseButtons.Left || IsResizing(sender))
                return;
            Selection.SelectionBase selection = sender.Grid.Selection;
            Position position = sender.Position;
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift && !selection.ActivePosition.IsEmpty())
            {
                selection.ResetSelection(true);
                selection.SelectRange(new Range(selection.ActivePosition, position), true);
            }
            else if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                bool selected = selection.IsSelectedCell(position);
                if (selection.Focus(position, false))
                    selection.SelectCell(position, !selected);
            }
            else if (selection.Focus(position, true))
            {
                m_dragging = true;
            }
        }

        public override void OnMouseMove(CellContext sender, MouseEventArgs e)
        {
            if (!m_enabled || !m_dragging || e.Button != MouseButtons.Left)
                return;
            GridVirtual grid = sender.Grid;
            Position position = grid.PositionAtPoint(e.Location);
            Position active = grid.Selection.ActivePosition;
            if (position.IsEmpty() || active.IsEmpty() || position.Row < grid.FixedRows || position.Column < grid.FixedColumns)
                return;
            Range range = new Range(active, position);
            RangeRegion current = grid.Selection.GetSelectionRegion();
            if (current.GetRanges().Count == 1 && current.GetRanges()[0] == range)
                return;
            grid.Selection.ResetSelection(true);
            grid.Selection.SelectRange(range, true);
        }

        public override void OnMouseUp(CellContext sender, MouseEventArgs e)
        {
            m_dragging = false;
        }
    }
}
