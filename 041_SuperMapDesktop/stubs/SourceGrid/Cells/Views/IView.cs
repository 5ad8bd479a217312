// Stands in for SourceGrid.Cells.Views.IView (grid library not available): draws a cell.
namespace SourceGrid.Cells.Views
{
    internal interface IView
    {
        DevAge.Drawing.ContentAlignment TextAlignment { get; set; }
        void DrawCell(CellContext cellContext, DevAge.Drawing.GraphicsCache graphics, System.Drawing.RectangleF area);
    }
}
