// Stands in for SourceGrid.IRangeLoader (grid library not available): gives a range of a grid.
namespace SourceGrid
{
    internal interface IRangeLoader
    {
        Range GetRange(GridVirtual p_Grid);
    }
}
