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
        FillColor = 1
    }
}
