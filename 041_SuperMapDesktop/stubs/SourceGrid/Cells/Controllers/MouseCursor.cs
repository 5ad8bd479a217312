// Stands in for SourceGrid.Cells.Controllers.MouseCursor (grid library not available): shows a cursor over the cell, on entering it or when asked.
using System;
using System.Windows.Forms;

namespace SourceGrid.Cells.Controllers
{
    internal class MouseCursor : ControllerBase
    {
        public static readonly MouseCursor Hand = new MouseCursor(Cursors.Hand, true);

        private readonly Cursor m_cursor;
        private readonly bool m_applyOnMouseEnter;

        public MouseCursor(Cursor cursor, bool applyOnMouseEnter)
        {
            m_cursor = cursor;
            m_applyOnMouseEnter = applyOnMouseEnter;
        }

        public override void OnMouseEnter(CellContext sender, EventArgs e)
        {
            if (m_applyOnMouseEnter)
                ApplyCursor(sender, e);
        }

        public override void OnMouseLeave(CellContext sender, EventArgs e)
        {
            if (m_applyOnMouseEnter)
                ResetCursor(sender, e);
        }

        public void ApplyCursor(CellContext sender, EventArgs e)
        {
            sender.Grid.Cursor = m_cursor;
        }

        public void ResetCursor(CellContext sender, EventArgs e)
        {
            if (sender.Grid.Cursor == m_cursor)
                sender.Grid.Cursor = Cursors.Default;
        }
    }
}
