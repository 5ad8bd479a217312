// Stands in for SourceGrid.Cells.Models.ISortableHeader (grid library not available): the sort state of a header cell.
namespace SourceGrid.Cells.Models
{
    internal interface ISortableHeader : IModel
    {
        SortStatus GetSortStatus(CellContext cellContext);
        void SetSortMode(CellContext cellContext, DevAge.Drawing.HeaderSortStyle style);
    }
}
