// Stands in for SourceGrid.Cells.Controllers.MouseCursor (grid library not available): shows a cursor while the mouse is over the cell.
using System;
using System.Windows.Forms;

namespace SourceGrid.Cells.Controllers
{
    internal class MouseCursor : ControllerBase
    {
        public static readonly MouseCursor Hand = new MouseCursor(Cursors.Hand);

        private readonly Cursor m_cursor;

        public MouseCursor(Cursor cursor)
        {
            m_cursor = cursor;
        }

        public override void OnMouseEnter(CellContext sender, EventArgs e)
        {
            sender.Grid.Cursor = m_cursor;
        }

        public override void OnMouseLeave(CellContext sender, EventArgs e)
        {
            sender.Grid.Cursor = Cursors.Default;
        }
    }
}
