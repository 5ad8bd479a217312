// Stands in for SourceGrid.Cells.Models.ICheckBox (grid library not available): reads and sets a check box cell.
namespace SourceGrid.Cells.Models
{
    internal interface ICheckBox : IModel
    {
        CheckBoxStatus GetCheckBoxStatus(CellContext cellContext);
        void SetCheckedValue(CellContext cellContext, bool? pChecked);
    }
}
