using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 网格类型
    /// </summary>
    internal enum MapGridType
    {
        /// <summary>
        /// 标准网格
        /// </summary>
        MeasuredGrid = 0,

        /// <summary>
        /// 纬线网格
        /// </summary>
        Graticule = 1
    }

    /// <summary>
    /// 边框类型
    /// </summary>
    internal enum BoundsType
    {
        /// <summary>
        /// 基于168幅图
        /// </summary>
        China = 0,

        /// <summary>
        /// 用户自定义
        /// </summary>
        Custom = 1
    }
}
