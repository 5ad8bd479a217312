/*
 * Exposes raster analysis operations by forwarding each call to the IMap taken from a MapControl.
 * These cover interpolation, aggregation, reclassification, replacement, resampling, isolines,
 * isoregions, clipping, comparison, neighbourhood and zonal statistics, map algebra, cell reads
 * and writes, and raster-to-vector conversion. The constructor is internal, so instances are
 * created inside the assembly, and it captures the map once; every method is a single pass-through
 * wrapped in a try block. Any exception from the map is caught and discarded, and the method then
 * returns null, or -1 for the four cell-value methods. Callers must therefore check results rather
 * than catch errors.
 */
using System;

namespace SuperMap.IS.WebControls
{
    /// <summary>
    /// GridAnalyst 栅格数据分析管理器类。
    /// </summary>
    public class GridAnalyst
    {
        /// <summary>
        /// Map reference read from the control at construction. If the control's Map property later
        /// returns a different object, this field still points to the old one.
        /// </summary>
        SuperMap.IS.Web.IMap _tcpMap = null;
        MapControl _mapControl;

        internal GridAnalyst(MapControl mapControl)
        {
            _mapControl = mapControl;
            // A null mapControl throws here. A null Map does not: it is stored, and every later
            // call then throws inside its try block and returns null or -1.
            this._tcpMap = _mapControl.Map;
        }
        /// <summary>
        /// 对栅格数据集进行插值分析。
        /// </summary>
        /// <param name="param">插值的参数。</param>
        /// <returns>插值的结果。</returns>
        public SuperMap.IS.Utility.InterpolateResult Interpolate(SuperMap.IS.Utility.InterpolateParam param)
        {
            try
            {
                // The parameter object is handed to the map unchanged. A null result can mean
                // either that the map returned null or that an exception was swallowed.
                return _tcpMap.Interpolate(param);
            }
            catch (Exception e)
            {
            }
            return null;
        }
        /// <summary>
        /// 根据聚合类的类型进行栅格聚合分析。
        /// </summary>
        /// <param name="param">去冗余的参数。</param>
        /// <returns>去冗余后的结果。</returns>
        public SuperMap.IS.Utility.GeneralizeResult Aggregate(SuperMap.IS.Utility.AggregateParam param)
        {
            try
            {
                // Aggregation results share the GeneralizeResult type with Reclass, Replace and
                // Resample, so callers cannot tell the operation from the result type alone.
                return _tcpMap.Aggregate(param);
            }
            catch (Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// 对栅格数据集进行重分类制图的分析。
        /// </summary>
        /// <param name="param">重分类的参数。</param>
        /// <returns>重分类的结果。</returns>
        public SuperMap.IS.Utility.GeneralizeResult Reclass(SuperMap.IS.Utility.ReclassParam param)
        {
            try
            {
                // No validation of param happens here; a null param reaches the map, and any
                // exception it raises becomes a null return.
                return _tcpMap.Reclass(param);
            }
            catch (Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// 根据设定值对原栅格数据进行数据替换的栅格制图操作。
        /// </summary>
        /// <param name="param">进行替换的参数。</param>
        /// <returns>进行替换的结果。</returns>
        public SuperMap.IS.Utility.GeneralizeResult Replace(SuperMap.IS.Utility.ReplaceParam param)
        {
            try
            {
                // As with Reclass, failure is reported only as a null GeneralizeResult, never as
                // an exception.
                return _tcpMap.Replace(param);
            }
            catch (Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// 对栅格数据集重新设定分辨率，并对重建后的新栅格数据集进行重采样。
        /// </summary>
        /// <param name="param">重采用的参数。</param>
        /// <returns>重采样的结果。</returns>
        public SuperMap.IS.Utility.GeneralizeResult Resample(SuperMap.IS.Utility.ResampleParam param)
        {
            try
            {
                // The new resolution and resampling choices travel inside param; nothing is
                // adjusted before the call.
                return _tcpMap.Resample(param);
            }
            catch (Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// 创建指定栅格数据集的等值线，并返回等值线的结果。
        /// </summary>
        /// <param name="gridDataset">栅格数据集。</param>
        /// <param name="param">根据栅格数据集创建等值线的参数。</param>
        /// <returns>创建等值线的结果。</returns>
        public SuperMap.IS.Utility.IsoLineResult IsoLine(string gridDataset, SuperMap.IS.Utility.IsoLineParam param)
        {
            try
            {
                // Overload for an existing grid dataset named by gridDataset, passed to the map
                // together with the isoline parameters.
                return _tcpMap.IsoLine(gridDataset, param);
            }
            catch (Exception e)
            {
            }
            return null;
        }
        /// <summary>
        /// 创建指定点数据集的等值线，并返回等值线的结果。
        /// </summary>
        /// <param name="pointDataset">点数据集名称。</param>
        /// <param name="pointValueField">栅格值字段。</param>
        /// <param name="interpolateType">插值类型，包括克吕金插值、距离反比权重插值和样条插值。</param>
        /// <param name="gridResolution">临时栅格数据集的分辨率。</param>
        /// <param name="param">等值线的参数。</param>
        /// <returns>等值线的结果。</returns>
        public SuperMap.IS.Utility.IsoLineResult IsoLine(string pointDataset, string pointValueField, SuperMap.IS.Utility.InterpolateType interpolateType,
            double gridResolution, SuperMap.IS.Utility.IsoLineParam param)
        {
            try
            {
                // Point-dataset overload: all five arguments go to the map in the same order,
                // including the interpolation type and the resolution of the temporary grid.
                return _tcpMap.IsoLine(pointDataset, pointValueField, interpolateType, gridResolution, param);
            }
            catch (Exception e)
            {
            }
            return null;
        }
        /// <summary>
        /// 创建指定点数据集的等值线，并返回等值线的结果。
        /// </summary>
        /// <param name="pointPositions">点数据集。</param>
        /// <param name="pointValues">插值类型。</param>
        /// <param name="interpolateType">插值类型。</param>
        /// <param name="gridResolution">临时栅格数据集的分辨率。</param>
        /// <param name="param">等值线的参数。</param>
        /// <returns></returns>
        public SuperMap.IS.Utility.IsoLineResult IsoLine(SuperMap.IS.Utility.MapCoord[] pointPositions, double[] pointValues, SuperMap.IS.Utility.InterpolateType interpolateType, double gridResolution,
            SuperMap.IS.Utility.IsoLineParam param)
        {
            try
            {
                // In-memory overload: coordinates and values go to the map as two separate arrays,
                // with no length check here, so any mismatch is left to the map.
                return _tcpMap.IsoLine(pointPositions, pointValues, interpolateType, gridResolution, param);
            }
            catch (Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// 裁切 Grid 类型的数据集。
        /// </summary>
        /// <param name="param">裁切的参数。</param>
        /// <returns>栅格裁切结果。</returns>
        public SuperMap.IS.Utility.GridClipResult GridClip(SuperMap.IS.Utility.GridClipParam param)
        {
            try
            {
                // Clipping parameters pass through untouched; the GridClipResult, or null on
                // failure, comes straight back.
                return _tcpMap.GridClip(param);
            }
            catch (Exception e)
            {
            }
            return null;
        }
        /// <summary>
        /// 在指定栅格数据集中创建等值区域。
        /// </summary>
        /// <param name="param">创建等值区域的参数。</param>
        /// <returns>创建等值区域的结果。</returns>
        public SuperMap.IS.Utility.IsoRegionResult IsoRegion(SuperMap.IS.Utility.IsoRegionParam param)
        {
            try
            {
                // Isoregions are requested from the map in one call; any server-side error
                // surfaces only as null.
                return _tcpMap.IsoRegion(param);
            }
            catch (Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// 计算两景栅格数据的差值。
        /// </summary>
        /// <param name="gridCompareParam">栅格比较的参数。</param>
        /// <returns>栅格比较的结果。</returns>
        public SuperMap.IS.Utility.GridCompareResult GridCompare(SuperMap.IS.Utility.GridCompareParam gridCompareParam)
        {
            try
            {
                // The comparison of two rasters runs entirely in the map; this wrapper adds only
                // the catch-and-null behaviour.
                return _tcpMap.GridCompare(gridCompareParam);
            }
            catch (Exception e)
            {
            }
            return null;
        }
        /// <summary>
        /// 邻域分析，根据指定位置创建一个栅格像元的邻域，对该邻域执行统计操作，并返回统计的结果。
        /// </summary>
        /// <param name="neighbourStatisticsParam"></param>
        /// <returns></returns>
        public SuperMap.IS.Utility.NeighbourStatisticsResult NeighbourStatistics(SuperMap.IS.Utility.NeighbourStatisticsParam neighbourStatisticsParam)
        {
            try
            {
                // Neighbourhood shape, position and statistic type all come from
                // neighbourhoodStatisticsParam.
                return _tcpMap.NeighbourStatistics(neighbourStatisticsParam);
            }
            catch (Exception e)
            {
            }
            return null;
        }
        /// <summary>
        ///  分区栅格数据的统计。
        /// </summary>
        /// <param name="overlayStatisticsParam">分区统计的参数。</param>
        /// <returns>分区统计的结果。</returns>
        public SuperMap.IS.Utility.OverlayStatisticsResult OverlayStatistics(SuperMap.IS.Utility.OverlayStatisticsParam overlayStatisticsParam)
        {
            try
            {
                // Zonal statistics are forwarded as a single parameter object, and a null return
                // signals either no result or a caught exception.
                return _tcpMap.OverlayStatistics(overlayStatisticsParam);
            }
            catch (Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// 栅格代数运算。
        /// </summary>
        /// <param name="gridExecuteParam">栅格运算的参数。</param>
        /// <returns>栅格运算的结果。</returns>
        public SuperMap.IS.Utility.GridExecuteResult GridExecute(SuperMap.IS.Utility.GridExecuteParam gridExecuteParam)
        {
            try
            {
                // The map-algebra expression and its inputs are carried by gridExecuteParam; no
                // parsing happens in this class.
                return _tcpMap.GridExecute(gridExecuteParam);
            }
            catch (Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// 返回栅格像素值。
        /// </summary>
        /// <param name="mapName">地图名称。</param>
        /// <param name="layerName">图层名称。</param>
        /// <param name="position">地理坐标。</param>
        /// <returns>栅格像素值。</returns>
        public int GetGridPixelValue(string mapName, string layerName, SuperMap.IS.Utility.MapCoord position)
        {
            try
            {
                // The integer pixel value comes directly from the map.
                return _tcpMap.GetGridPixelValue(mapName, layerName, position);
            }
            catch (Exception e)
            {
            }
            // Failure sentinel for the integer cell read; -1 is returned both for a cell that
            // holds -1 and for a failed call.
            return -1;
        }
        /// <summary>
        /// 设置栅格像元值。
        /// </summary>
        /// <param name="mapName">地图名称。</param>
        /// <param name="layerName">图层名称。</param>
        /// <param name="position">地理坐标。</param>
        /// <param name="value">栅格值。</param>
        /// <returns>新的栅格值。</returns>
        public int SetGridPixelValue(string mapName, string layerName, SuperMap.IS.Utility.MapCoord position, int value)
        {
            try
            {
                // The map's return value is passed back; a failed write also yields -1, so a write
                // that succeeds with -1 looks the same as a failure.
                return _tcpMap.SetGridPixelValue(mapName, layerName, position, value);
            }
            catch (Exception e)
            {
            }
            return -1;
        }

        /// <summary>
        /// 返回栅格真实值。
        /// </summary>
        /// <param name="mapName">地图名称。</param>
        /// <param name="layerName">图层名称。</param>
        /// <param name="position">地理坐标。</param>
        /// <returns>栅格真实值。</returns>
        public double GetGridValue(string mapName, string layerName, SuperMap.IS.Utility.MapCoord position)
        {
            try
            {
                // Real-valued counterpart of GetGridPixelValue, reading the cell at the map
                // coordinate in the named layer.
                return _tcpMap.GetGridValue(mapName, layerName, position);
            }
            catch (Exception e)
            {
            }
            // The int literal -1 is widened to -1.0 as the failure result.
            return -1;
        }
        /// <summary>
        /// 设置栅格真实值。
        /// </summary>
        /// <param name="mapName">地图名称。</param>
        /// <param name="layerName">图层名称。</param>
        /// <param name="position">地理坐标。</param>
        /// <param name="value">栅格真实值。</param>
        /// <returns>新的栅格真实值。</returns>
        public double SetGridValue(string mapName, string layerName, SuperMap.IS.Utility.MapCoord position, double value)
        {
            try
            {
                // Writes the real value through the map and returns what the map reports; an
                // exception gives -1.0.
                return _tcpMap.SetGridValue(mapName, layerName, position, value);
            }
            catch (Exception e)
            {
            }
            return -1;
        }

        /// <summary>
        /// 栅格数据集转换为矢量数据集。
        /// </summary>
        /// <param name="mapName">地图名称。</param>
        /// <param name="rasterToVectorParam">栅格转矢量的参数。</param>
        /// <returns>栅格转矢量的结果。</returns>
        public SuperMap.IS.Utility.RasterToVectorResult RasterToVector(string mapName, SuperMap.IS.Utility.RasterToVectorParam rasterToVectorParam)
        {
            try
            {
                // The conversion is done by the map from rasterToVectorParam; failure yields null.
                return _tcpMap.RasterToVector(rasterToVectorParam);
            }
            catch (Exception e)
            {
            }
            return null;
        }
    }
}
