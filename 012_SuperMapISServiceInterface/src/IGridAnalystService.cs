using SuperMap.IS.Utility;

namespace SuperMap.IS.ServiceInterface
{
    ///<summary>
    /// 栅格分析服务（终结点协定）。
    ///</summary>
    public interface IGridAnalystService : IService
    {
        ///<summary>
        /// 栅格数据转矢量数据。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="rasterToVectorParam">栅格数据转矢量数据参数类。</param> 
        ///<returns>RasterToVectorResult 对象。</returns>
        RasterToVectorResult RasterToVector(string mapName, RasterToVectorParam rasterToVectorParam);

        ///<summary>
        /// 插值分析。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="param">插值分析参数类。</param> 
        ///<returns>InterpolateResult 对象。</returns>
        InterpolateResult Interpolate(string mapName, InterpolateParam param);

        ///<summary>
        /// 聚合操作。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="param">聚合操作参数类。</param> 
        ///<returns>GeneralizeResult 对象。</returns>
        GeneralizeResult Aggregate(string mapName, AggregateParam param);

        ///<summary>
        /// 重分类操作。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="param">重分类操作参数类。</param> 
        ///<returns>GeneralizeResult 对象。</returns>
        GeneralizeResult Reclass(string mapName, ReclassParam param);

        ///<summary>
        /// 替换操作。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="param">替换操作参数类。</param> 
        ///<returns>GeneralizeResult 对象。</returns>
        GeneralizeResult Replace(string mapName, ReplaceParam param);

        ///<summary>
        /// 栅格重采样。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="param">栅格重采样参数类。</param> 
        ///<returns>GeneralizeResult 对象。</returns>
        GeneralizeResult Resample(string mapName, ResampleParam param);

        ///<summary>
        /// 等值线分析。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="pointPositions">散点数据坐标数组。</param>
        ///<param name="pointValues">散点属性值数组。</param>
        ///<param name="interpolateType">栅格插值类型。</param>
        ///<param name="gridResolution">栅格分辨率。</param>
        ///<param name="param">等值线分析参数类。</param>
        ///<returns>IsoLineResult 对象。</returns>
        IsoLineResult IsoLine(string mapName, MapCoord[] pointPositions, double[] pointValues, InterpolateType interpolateType, double gridResolution, IsoLineParam param);

        ///<summary>
        /// 等值线分析。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="pointDataset">主机上有效的离散点数据集。</param>
        ///<param name="pointValueField">离散点数据集上提取等值线所输出的字段名。</param>
        ///<param name="interpolateType">栅格插值类型。</param>
        ///<param name="gridResolution">栅格分辨率。</param>
        ///<param name="param">等值线分析参数类。</param>
        ///<returns>IsoLineResult 对象。</returns>
        IsoLineResult IsoLine(string mapName, string pointDataset, string pointValueField, InterpolateType interpolateType, double gridResolution, IsoLineParam param);

        ///<summary>
        /// 等值线分析。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="gridDataset">等值线分析栅格数据集。</param>
        ///<param name="param">等值线分析参数类。</param>
        ///<returns>IsoLineResult 对象。</returns>
        IsoLineResult IsoLine(string mapName, string gridDataset, IsoLineParam param);

        ///<summary>
        /// 等值区域分析
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="param">等值区域分析参数类。</param> 
        ///<returns>IsoRegionResult 对象。</returns>
        IsoRegionResult IsoRegion(string mapName, IsoRegionParam param);

        ///<summary>
        /// 由点数据集的字段值插值后生成等值区域。
        ///</summary>
        IsoRegionResult IsoRegion(string mapName, string pointDataset, string pointValueField, InterpolateParam interpolateParam, IsoRegionParam param);

        ///<summary>
        /// 由点坐标和点值插值后生成等值区域。
        ///</summary>
        IsoRegionResult IsoRegion(string mapName, MapCoord[] pointPositions, double[] pointValues, InterpolateParam interpolateParam, IsoRegionParam param);

        ///<summary>
        /// 栅格裁剪。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="param">栅格裁剪参数类。</param> 
        ///<returns>返回 GridClipResult 对象。</returns>
        GridClipResult GridClip(string mapName, GridClipParam param);

        ///<summary>
        /// 栅格比较。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="gridCompareParam">栅格比较分析参数类。</param> 
        ///<returns>返回 GridCompareResult 对象。</returns>
        GridCompareResult GridCompare(string mapName, GridCompareParam gridCompareParam);

        ///<summary>
        /// 邻域统计分析。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="neighbourStatisticsParam">邻域统计分析参数类。</param> 
        ///<returns>返回 NeighbourStatisticsResult 对象。</returns>
        NeighbourStatisticsResult NeighbourStatistics(string mapName, NeighbourStatisticsParam neighbourStatisticsParam);

        ///<summary>
        /// 叠加分析。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="overlayStatisticsParam">叠加分析参数类。</param> 
        ///<returns>返回 OverlayStatisticsResult 对象。</returns>
        OverlayStatisticsResult OverlayStatistics(string mapName, OverlayStatisticsParam overlayStatisticsParam);

        ///<summary>
        /// 栅格运算。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="gridExecuteParam">栅格运算参数类。</param> 
        ///<returns>返回 GridExecuteResult 对象。</returns>
        GridExecuteResult GridExecute(string mapName, GridExecuteParam gridExecuteParam);


        ///<summary>
        /// 获取网格像素数据集指定位置的像素值（整型数据集）。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="layerName">数据图层名称。</param>
        ///<param name="position">指定的地理坐标系上的像素坐标位置。</param>
        ///<returns>返回像素值。</returns>
        int GetGridPixelValue(string mapName, string layerName, MapCoord position);

        ///<summary>
        /// 设置网格像素数据集指定位置的像素值（整型数据集）。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="layerName">数据图层名称。</param>
        ///<param name="position">指定的地理坐标系上的像素坐标位置。</param>
        ///<param name="value">指定点的值。</param>
        ///<returns>返回旧的像素值。</returns>
        int SetGridPixelValue(string mapName, string layerName, MapCoord position, int value);

        ///<summary>
        /// 获取网格像素数据集指定位置的像素值（浮点型数据集）。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="layerName">数据图层名称。</param>
        ///<param name="position">指定的地理坐标系上的像素坐标位置。</param>
        ///<returns>返回像素值。</returns>
        double GetGridValue(string mapName, string layerName, MapCoord position);

        ///<summary>
        /// 设置网格像素数据集指定位置的像素值（浮点型数据集）。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="layerName">数据图层名称。</param>
        ///<param name="position">指定的地理坐标系上的像素坐标位置。</param>
        ///<param name="value">指定点的值。</param>
        ///<returns>返回像素点的旧值。</returns>
        double SetGridValue(string mapName, string layerName, MapCoord position, double value);
    }
}
