// Stands in for SourceGrid.Selection.FreeSelection (grid library not available): a selection of any cells, rows or columns.
namespace SourceGrid.Selection
{
    internal class FreeSelection : SelectionBase
    {
        public FreeSelection(GridVirtual grid)
            : base(grid)
        {
        }
    }
}
