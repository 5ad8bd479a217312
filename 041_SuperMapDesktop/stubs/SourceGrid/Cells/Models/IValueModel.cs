// Stands in for SourceGrid.Cells.Models.IValueModel (grid library not available): reads and writes a cell's value.
namespace SourceGrid.Cells.Models
{
    internal interface IValueModel : IModel
    {
        object GetValue(CellContext cellContext);
        void SetValue(CellContext cellContext, object p_Value);
    }
}
