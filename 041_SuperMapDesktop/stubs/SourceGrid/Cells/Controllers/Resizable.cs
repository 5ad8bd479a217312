// Stands in for SourceGrid.Cells.Controllers.Resizable (grid library not available): drags the right (and bottom) border of a header cell to size its column (row).
using System.Drawing;
using System.Windows.Forms;

namespace SourceGrid.Cells.Controllers
{
    internal class Resizable : ControllerBase
    {
        public static readonly Resizable ResizeWidth = new Resizable(true, false);
        public static readonly Resizable ResizeHeight = new Resizable(false, true);
        public static readonly Resizable ResizeBoth = new Resizable(true, true);

        private const int BorderTolerance = 4;
        private readonly bool m_width;
        private readonly bool m_height;
        private Position m_resizing = Position.Empty;
        private bool m_resizingWidth;

        public Resizable(bool width, bool height)
        {
            m_width = width;
            m_height = height;
        }

        public bool IsWidthResizing { get { return !m_resizing.IsEmpty() && m_resizingWidth; } }

        public bool IsHeightResizing { get { return !m_resizing.IsEmpty() && !m_resizingWidth; } }

        public override void OnMouseDown(CellContext sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            Rectangle rect = sender.Grid.PositionToRectangle(sender.Position);
            if (m_width && System.Math.Abs(rect.Right - e.X) <= BorderTolerance)
            {
                m_resizing = sender.Position;
                m_resizingWidth = true;
            }
            else if (m_height && System.Math.Abs(rect.Bottom - e.Y) <= BorderTolerance)
            {
                m_resizing = sender.Position;
                m_resizingWidth = false;
            }
        }

        public override void OnMouseMove(CellContext sender, MouseEventArgs e)
        {
            GridVirtual grid = sender.Grid;
            if (m_resizing.IsEmpty())
            {
                Rectangle rect = grid.PositionToRectangle(sender.Position);
                if (m_width && System.Math.Abs(rect.Right - e.X) <= BorderTolerance)
                    grid.Cursor = Cursors.VSplit;
                else if (m_height && System.Math.Abs(rect.Bottom - e.Y) <= BorderTolerance)
                    grid.Cursor = Cursors.HSplit;
                else if (grid.Cursor == Cursors.VSplit || grid.Cursor == Cursors.HSplit)
                    grid.Cursor = Cursors.Default;
                return;
            }
            Rectangle cell = grid.PositionToRectangle(m_resizing);
            if (m_resizingWidth)
                grid.Columns.SetWidth(m_resizing.Column, System.Math.Max(grid.MinimumWidth, e.X - cell.Left));
            else
                grid.Rows.SetHeight(m_resizing.Row, System.Math.Max(grid.MinimumHeight, e.Y - cell.Top));
        }

        public override void OnMouseUp(CellContext sender, MouseEventArgs e)
        {
            if (!m_resizing.IsEmpty())
            {
                m_resizing = Position.Empty;
                sender.Grid.Cursor = Cursors.Default;
            }
        }
    }
}
