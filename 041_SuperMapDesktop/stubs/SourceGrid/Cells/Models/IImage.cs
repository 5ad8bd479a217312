// Stands in for SourceGrid.Cells.Models.IImage (grid library not available): gives a cell's picture.
namespace SourceGrid.Cells.Models
{
    internal interface IImage : IModel
    {
        System.Drawing.Image GetImage(CellContext cellContext);
    }
}
