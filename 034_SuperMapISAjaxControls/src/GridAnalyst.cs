/*
 * Runs grid (raster) analyses on behalf of a map control by forwarding each call to the control's
 * map object. The analyses are interpolation, aggregation, reclassification, replacement,
 * resampling, contour lines and regions, clipping, comparison, neighbourhood and overlay
 * statistics, grid calculation, raster-to-vector conversion, and reading and writing cell values.
 * Every method catches any exception and returns a fallback instead: null for result objects and
 * -1 for cell values. Callers therefore get no exception detail and must check the return value.
 */
using System;
using SuperMap.IS.Utility;
using SuperMap.IS.Web;
using SuperMap.IS.AjaxControls;

namespace SuperMap.IS.AjaxControls
{
    /// <summary>
    /// <para>
    /// 栅格分析类
    /// </para>
    /// </summary>
    public class GridAnalyst
    {
        /// <summary>
        /// Read once in the constructor. Every later call uses this reference rather than reading
        /// the map control's Map again.
        /// </summary>
        private SuperMap.IS.Web.IMap _tcpMap;
        private MapControl _mapControl;

        /// <summary>
        /// Internal, so instances are only created inside this assembly, each bound to one map
        /// control.
        /// </summary>
        internal GridAnalyst(MapControl mapControl)
        {
            this._mapControl = mapControl;
            _tcpMap = _mapControl.Map;

        }

        /// <summary>
        /// <para>栅格插值方法，根据输入点数据集构造识别表面，通过细小网格的运算得到点的密度分布等信息，最终以图层的形式出图。
        /// </para>
        /// </summary>
        /// <param name="param">栅格插值参数类</param>
        /// <returns>栅格插值结果类</returns>
        public InterpolateResult Interpolate(InterpolateParam param)
        {
            try
            {
                // The interpolation runs on the map service; any error, including a null param,
                // ends in the catch below.
                return _tcpMap.Interpolate(param);
            }
            catch (Exception)
            {
            }
            // Reached only after an exception, which is discarded, so null is the only signal of
            // failure.
            return null;
        }

        /// <summary>
        /// <para>根据参数对栅格数据进行聚合分析。</para>
        /// </summary>
        /// <param name="param">聚合参数类</param>
        /// <returns>聚合结果类</returns>
        public GeneralizeResult Aggregate(AggregateParam param)
        {
            try
            {
                // Aggregation returns a general result type, which it shares with Reclass, Replace
                // and Resample.
                return _tcpMap.Aggregate(param);
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// <para>根据参数对源栅格进行重分类</para>
        /// </summary>
        /// <param name="param">重分类参数类</param>
        /// <returns>重分类分析结果类</returns>
        public GeneralizeResult Reclass(ReclassParam param)
        {
            try
            {
                // Forwards the reclassification parameters unchanged; any error returns null
                // below.
                return _tcpMap.Reclass(param);
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// <para>根据参数对栅格数据进行替换运算。</para>
        /// </summary>
        /// <param name="param">替换参数类</param>
        /// <returns>替换分析结果类</returns>
        public GeneralizeResult Replace(ReplaceParam param)
        {
            try
            {
                // Forwards the replacement parameters unchanged; any error returns null below.
                return _tcpMap.Replace(param);
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// <para>根据参数对栅格数据进行栅格重采样运算。</para>
        /// </summary>
        /// <param name="param">重采样参数类</param>
        /// <returns>重采样分析结果类</returns>
        public GeneralizeResult Resample(ResampleParam param)
        {
            try
            {
                // Forwards the resampling parameters unchanged; any error returns null below.
                return _tcpMap.Resample(param);
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// <para>根据参数，沿着同一数值的栅格点象元连线创建等值线数据集。</para>
        /// </summary>
        /// <param name="gridDataset">创建等值线的栅格源数据集。</param>
        /// <param name="param">创建等值线的参数类</param>
        /// <returns>生成等值线结果类</returns>
        public IsoLineResult IsoLine(string gridDataset, IsoLineParam param)
        {
            try
            {
                // This overload traces contours over an existing grid dataset named by
                // gridDataset.
                return _tcpMap.IsoLine(gridDataset, param);
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// <para>根据参数，沿着同一数值的栅格点象元连线创建等值线数据集。</para>
        /// </summary>
        /// <param name="pointDataset">创建等值线的点数据集</param>
        /// <param name="pointValueField">采样字段名</param>
        /// <param name="interpolateType">插值方法</param>
        /// <param name="gridResolution">插值结果栅格数据集的分辨率</param>
        /// <param name="param">创建等值线的参数类</param>
        /// <returns>生成等值线结果类</returns>
        public IsoLineResult IsoLine(string pointDataset, 
            string pointValueField, InterpolateType interpolateType, 
            double gridResolution, IsoLineParam param)
        {
            try
            {
                // This overload works from a point dataset: the service first interpolates
                // pointValueField with interpolateType at gridResolution, then builds contours
                // using param.
                IsoLineResult result = _tcpMap.IsoLine(pointDataset,
                    pointValueField, interpolateType, gridResolution, param);
                return result;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// <para>根据参数，沿着同一数值的栅格点象元连线创建等值线数据集。</para>
        /// </summary>
        /// <param name="pointPositions">创建等值线的点数据位置数组</param>
        /// <param name="pointValues">创建等值线的点数据值数组</param>
        /// <param name="interpolateType">插值方法</param>
        /// <param name="gridResolution">插值结果栅格数据集的分辨率</param>
        /// <param name="param">创建等值线的参数类</param>
        /// <returns>生成等值线结果类</returns>
        public IsoLineResult IsoLine(MapCoord[] pointPositions, double[] pointValues, InterpolateType interpolateType, double gridResolution, IsoLineParam param)
        {
            try
            {
                // pointPositions and pointValues pair up by index, so each coordinate's sample
                // value sits at the same position in the other array.
                IsoLineResult result = _tcpMap.IsoLine(pointPositions,
                    pointValues, interpolateType, gridResolution, param);
                return result;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// <para>对栅格作裁剪操作 </para>
        /// </summary>
        /// <param name="param">GridClipParam栅格裁剪参数类</param>
        /// <returns>GridClipResult类型，栅格裁剪分析结果，栅格数据集</returns>
        public GridClipResult GridClip(GridClipParam param)
        {
            try
            {
                // Clipping is forwarded as is; a failure returns null rather than an empty result.
                return _tcpMap.GridClip(param);
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// <para>根据参数创建沿同一数值的区域边缘连线的面数据集</para>
        /// </summary>
        /// <param name="param">IsoRegionParam类型，创建等值面的参数类</param>
        /// <returns>IsoRegionResult类型，返回生成的等值面分析结果</returns>
        public IsoRegionResult IsoRegion(IsoRegionParam param)
        {
            try
            {
                // Contour regions are built entirely by the service from param; a failure returns
                // null.
                return _tcpMap.IsoRegion(param);
            }
            catch (Exception)
            {
            }
            return null;
        }


        /// <summary>
        /// 栅格比较器运算
        /// </summary>
        /// <param name="gridCompareParam">栅格比较器运算参数</param>
        /// <returns>栅格比较器运算结果</returns>
        public GridCompareResult GridCompare(GridCompareParam gridCompareParam)
        {
            try
            {
                // Any exception from the comparison yields null.
                return _tcpMap.GridCompare(gridCompareParam);
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// 栅格邻域统计
        /// </summary>
        /// <param name="neighbourStatisticsParam">栅格邻域统计参数</param>
        /// <returns>栅格邻域统计</returns>
        public NeighbourStatisticsResult NeighbourStatistics(NeighbourStatisticsParam neighbourStatisticsParam)
        {
            try
            {
                // Any exception from the neighbourhood statistics yields null.
                return _tcpMap.NeighbourStatistics(neighbourStatisticsParam);
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// <para>栅格叠加分析</para>
        /// </summary>
        /// <param name="overlayStatisticsParam">OverlayStatisticsParam类型，栅格叠加分析的参数类</param>
        /// <returns>OverlayStatisticsResult类型，返回栅格叠加分析的结果类</returns>
        public OverlayStatisticsResult OverlayStatistics(OverlayStatisticsParam overlayStatisticsParam)
        {
            try
            {
                // Any exception from the overlay statistics yields null.
                return _tcpMap.OverlayStatistics(overlayStatisticsParam);
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// 栅格计算
        /// </summary>
        /// <param name="gridExecuteParam">栅格计算参数</param>
        /// <returns>栅格计算</returns>
        public GridExecuteResult GridExecute(GridExecuteParam gridExecuteParam)
        {
            try
            {
                // Any exception from the grid calculation yields null.
                return _tcpMap.GridExecute(gridExecuteParam);
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// <para>查询点对象下的栅格值</para>
        /// </summary>
        /// <param name="mapName">地图名</param>
        /// <param name="layerName">图层名</param>
        /// <param name="position">坐标点位置</param>
        /// <returns>地图上点处的栅格值</returns>
        public int GetGridPixelValue(string mapName, string layerName, MapCoord position)
        {
            try
            {
                return _tcpMap.GetGridPixelValue(mapName, layerName, position);
            }
            catch (Exception)
            {
            }
            // On failure, -1 is returned, which is indistinguishable from a cell whose stored
            // value is -1.
            return -1;
        }

        /// <summary>
        /// 修改地图上指定点的栅格值
        /// </summary>
        /// <param name="mapName">地图名</param>
        /// <param name="layerName">图层名</param>
        /// <param name="position">坐标点位置</param>
        /// <param name="value">所设定的值</param>
        /// <returns>地图上点处的栅格值</returns>
        public int SetGridPixelValue(string mapName, string layerName, MapCoord position, int value)
        {
            try
            {
                // Returns whatever integer the service reports after the write, or -1 if the call
                // throws.
                return _tcpMap.SetGridPixelValue(mapName, layerName, position, value);
            }
            catch (Exception)
            {
            }
            return -1;
        }

        /// <summary>
        /// 查询点对象下的栅格值
        /// </summary>
        /// <param name="mapName">地图名</param>
        /// <param name="layerName">图层名</param>
        /// <param name="position">坐标点位置</param>
        /// <returns>地图上点处的栅格值</returns>
        public double GetGridValue(string mapName, string layerName, MapCoord position)
        {
            try
            {
                return _tcpMap.GetGridValue(mapName, layerName, position);
            }
            catch (Exception)
            {
            }
            // The floating-point variant also returns -1 on failure.
            return -1;
        }

        /// <summary>
        /// 修改地图上指定点的栅格值
        /// </summary>
        /// <param name="mapName">地图名</param>
        /// <param name="layerName">图层名</param>
        /// <param name="position">坐标点位置</param>
        /// <param name="value">所设定的值</param>
        /// <returns>地图上点处的栅格值</returns>
        public double SetGridValue(string mapName, string layerName, MapCoord position, double value)
        {
            try
            {
                // Returns the service's double result after the write, or -1 if the call throws.
                return _tcpMap.SetGridValue(mapName, layerName, position, value);
            }
            catch (Exception)
            {
            }
            return -1;
        }

        /// <summary>
        /// 栅格矢量化
        /// </summary>
        /// <param name="mapName">地图名</param>
        /// <param name="rasterToVectorParam">栅格矢量化参数</param>
        /// <returns>栅格矢量化结果</returns>
        public RasterToVectorResult RasterToVector(string mapName, RasterToVectorParam rasterToVectorParam)
        {
            try
            {
                return _tcpMap.RasterToVector(rasterToVectorParam);
            }
            catch (Exception)
            {
            }
            // Any exception during the conversion yields null.
            return null;
        }
    }
}
