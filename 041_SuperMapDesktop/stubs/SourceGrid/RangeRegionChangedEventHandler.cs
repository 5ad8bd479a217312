// Stands in for SourceGrid.RangeRegionChangedEventHandler (grid library not available).
namespace SourceGrid
{
    internal delegate void RangeRegionChangedEventHandler(object sender, RangeRegionChangedEventArgs e);
}
