/*
 * Grid controller that auto-sizes a column when a double-click lands on a cell's right border. The
 * logical border hit-test classifies where the mouse point falls within the cell's rectangle.
 */
using System;
using System.Windows.Forms;
using DevAge.Drawing;
using SourceGrid;
using SourceGrid.Cells.Controllers;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// Change the column width
	/// </summary>
    internal class ColumnWidthController : ControllerBase
    {
        private float m_distanceFromBorder;

        #region ControllerBase

        public override void OnDoubleClick(CellContext sender, MouseEventArgs e)
        {
            System.Drawing.Rectangle rect = sender.Grid.PositionToRectangle(sender.Position);
            SuperGrid superGrid = sender.Grid as SuperGrid;
            System.Drawing.Point point = new System.Drawing.Point(e.X, e.Y);

            // The cell under the mouse point is looked up separately from sender.Position, and it
            // decides which column is sized.
            Position p1 = sender.Grid.PositionAtPoint(new System.Drawing.Point(e.X, e.Y));

            RectanglePartType partType = SuperGridDefault.LogicalBorder.GetPointPartType(rect, point, out m_distanceFromBorder);

            if (partType == RectanglePartType.RightBorder)
            {
                // Merged cells can span several columns; the first column of the range is the one
                // auto-sized and then flagged AutoSize.
                Range range = superGrid.PositionToCellRange(p1);
                int firstCol = range.Start.Column;
                superGrid.Columns.SetAutoSizeColumn(firstCol);
                superGrid.Columns[firstCol].ColumnWidthType = ColumnWidthType.AutoSize;
            }
        }

        #endregion
    }
}
