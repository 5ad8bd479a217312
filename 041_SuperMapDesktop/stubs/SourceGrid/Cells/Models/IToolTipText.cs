// Stands in for SourceGrid.Cells.Models.IToolTipText (grid library not available): gives a cell's tool tip.
namespace SourceGrid.Cells.Models
{
    internal interface IToolTipText : IModel
    {
        string GetToolTipText(CellContext cellContext);
    }
}
