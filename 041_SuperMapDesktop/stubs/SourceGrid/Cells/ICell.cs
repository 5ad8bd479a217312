// Stands in for SourceGrid.Cells.ICell (grid library not available): a cell placed at one position of a Grid.
namespace SourceGrid.Cells
{
    internal interface ICell : ICellVirtual
    {
        Grid Grid { get; }
        Range Range { get; }
    }
}
