// Stands in for SourceGrid.Cells.Models.SortableHeader (grid library not available): keeps the sort state of one header cell.
namespace SourceGrid.Cells.Models
{
    internal class SortableHeader : ISortableHeader
    {
        private SortStatus m_status = new SortStatus(DevAge.Drawing.HeaderSortStyle.None);

        public SortStatus GetSortStatus(CellContext cellContext)
        {
            return m_status;
        }

        public void SetSortMode(CellContext cellContext, DevAge.Drawing.HeaderSortStyle style)
        {
            m_status = new SortStatus(style, m_status.Comparer);
        }
    }
}
