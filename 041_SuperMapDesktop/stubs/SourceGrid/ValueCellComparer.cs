// Stands in for SourceGrid.ValueCellComparer (grid library not available): orders cells of a Grid by their values, empty first.
using System;
using System.Collections;

namespace SourceGrid
{
    internal class ValueCellComparer : IComparer
    {
        public virtual int Compare(object x, object y)
        {
            object vx = ValueOf(x as Cells.ICell);
            object vy = ValueOf(y as Cells.ICell);
            if (vx == null && vy == null)
                return 0;
            if (vx == null)
                return -1;
            if (vy == null)
                return 1;
            IComparable comparable = vx as IComparable;
            if (comparable != null && vx.GetType() == vy.GetType())
                return comparable.CompareTo(vy);
            return string.Compare(vx.ToString(), vy.ToString(), StringComparison.CurrentCulture);
        }

        private static object ValueOf(Cells.ICell cell)
        {
            if (cell == null || cell.Grid == null)
                return null;
            return new CellContext(cell.Grid, cell.Range.Start, cell).Value;
        }
    }
}
