using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The dimension of a dataset's geometry, as CommonToolkit.DatasetWrap.GetDatasetDimension returns it.
    /// </summary>
    internal enum DimensionType
    {
        None = -1,
        Point = 0,
        Line = 1,
        Region = 2
    }
}
