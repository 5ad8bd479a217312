// Stands in for SourceGrid.Cells.Models.IModel (grid library not available): marker of a cell or grid model.
namespace SourceGrid.Cells.Models
{
    internal interface IModel
    {
    }
}
