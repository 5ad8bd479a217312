using System.Windows.Forms;
using SuperMap.Realspace;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Member values 0 and 1 are fixed; keep them when adding colour kinds.
    /// </summary>
    internal enum GeoStyleColorType
    {
        LineColor = 0,
        FillColor = 1,
        // The border keeps its line colour while the rest of the style changes.
        BorderColor = 2
    }
}
