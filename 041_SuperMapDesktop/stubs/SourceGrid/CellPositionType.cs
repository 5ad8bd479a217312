// Stands in for SourceGrid.CellPositionType (grid library not available): which part of the grid a cell is in.
namespace SourceGrid
{
    internal enum CellPositionType
    {
        Empty,
        FixedTopLeft,
        FixedTop,
        FixedLeft,
        Scrollable
    }
}
