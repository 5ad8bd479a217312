// Stands in for SourceGrid.Cells.Controllers.SortableHeader (grid library not available): a click on a sortable header sorts the grid by that column.
using System;

namespace SourceGrid.Cells.Controllers
{
    internal class SortableHeader : ControllerBase
    {
        public static readonly SortableHeader Default = new SortableHeader();

        public override void OnClick(CellContext sender, EventArgs e)
        {
            Models.ISortableHeader model = sender.Cell.Model.FindModel(typeof(Models.ISortableHeader)) as Models.ISortableHeader;
            if (model == null || !sender.Grid.EnableSort)
                return;
            Models.SortStatus status = model.GetSortStatus(sender);
            DevAge.Drawing.HeaderSortStyle next = status.Style == DevAge.Drawing.HeaderSortStyle.Ascending
                ? DevAge.Drawing.HeaderSortStyle.Descending : DevAge.Drawing.HeaderSortStyle.Ascending;
            model.SetSortMode(sender, next);
            sender.Grid.SortRangeRows(sender.Position.Column, next == DevAge.Drawing.HeaderSortStyle.Ascending, status.Comparer);
        }
    }
}
