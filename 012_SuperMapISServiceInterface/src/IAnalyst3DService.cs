using SuperMap.IS.Utility;

namespace SuperMap.IS.ServiceInterface
{
    /// <summary>
    /// 三维分析服务（终结点协定）, 提供指定点网格洪水淹没分析、地表断面分析、地形高程分析等功能。
    /// </summary>
    public interface IAnalyst3DService : IService
    {
        ///<summary>
        /// 指定点网格洪水淹没分析。
        ///</summary>
        ///<param name="floodParam">洪水淹没分析参数类。</param>
        ///<param name="mapParam">地图参数类。</param>
        ///<returns>返回三维洪水淹没分析结果类。</returns>
        FloodResult Flood(FloodParam floodParam, MapParam mapParam);

        ///<summary>
        /// 填挖方分析。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="cutFillParam">填挖方分析参数类。</param>
        ///<returns>返回 SuperMap.IS.Utility.CutFillResult。</returns>
        CutFillResult CutFill(string mapName, CutFillParam cutFillParam);

        ///<summary>
        /// 可视域分析。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="calculateViewShedParam">可视域分析参数类。</param>
        ///<returns>返回 SuperMap.IS.Utility.CalculateViewShedResult。</returns>
        CalculateViewShedResult CalculateViewShed(string mapName, CalculateViewShedParam calculateViewShedParam);

        ///<summary>
        /// 坡向分析。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="aspectParam">坡向分析参数类。</param>
        ///<returns>返回 SuperMap.IS.Utility.AspectResult。</returns>
        AspectResult Aspect(string mapName, AspectParam aspectParam);

        ///<summary>
        /// 坡度分析。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="slopeParam">坡度分析参数类。</param>
        ///<returns>返回 SuperMap.IS.Utility.SlopeResult。</returns>
        SlopeResult Slope(string mapName, SlopeParam slopeParam);

        ///<summary>
        /// 地表表面积分析。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="surfaceAreaParam">地表表面积分析参数类。</param>
        ///<returns>返回 SuperMap.IS.Utility.SurfaceAreaResult。</returns>
        SurfaceAreaResult SurfaceArea(string mapName, SurfaceAreaParam surfaceAreaParam);

        ///<summary>
        /// 地表长度分析。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="surfaceLengthParam">地表长度分析参数类。</param>
        ///<returns>返回 SuperMap.IS.Utility.SurfaceLengthResult。</returns>
        SurfaceLengthResult SurfaceLength(string mapName, SurfaceLengthParam surfaceLengthParam);

        ///<summary>
        /// 判断给定的点是否在点之间的地形表面上可见。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="isVisibleParam">可视性判断参数类。</param>
        ///<returns>返回 SuperMap.IS.Utility.IsVisibleResult。</returns>
        IsVisibleResult IsVisible(string mapName, IsVisibleParam isVisibleParam);

        ///<summary>
        /// 地表断面分析。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="surfaceProfileParam">地表断面分析参数类。</param>
        ///<returns>返回 SuperMap.IS.Utility.SurfaceProfileResult。</returns>
        SurfaceProfileResult SurfaceProfile(string mapName, SurfaceProfileParam surfaceProfileParam);

        ///<summary>
        /// 盆域分析。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="basinParam">盆域分析参数类。</param>
        ///<returns>返回 SuperMap.IS.Utility.BasinResult。</returns>
        BasinResult Basin(string mapName, BasinParam basinParam);

        ///<summary>
        /// 分水岭分析。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="waterShedParam">分水岭分析参数类。</param>
        ///<returns>返回 SuperMap.IS.Utility.WaterShedResult。</returns>
        WaterShedResult WaterShed(string mapName, WaterShedParam waterShedParam);

        ///<summary>
        /// 填洼分析。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="fillSinkParam">填洼分析参数类。</param>
        ///<returns>返回 SuperMap.IS.Utility.FillSinkResult。</returns>
        FillSinkResult FillSink(string mapName, FillSinkParam fillSinkParam);

        ///<summary>
        /// 流向分析。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="flowDirectionParam">流向分析参数类。</param>
        ///<returns>返回 SuperMap.IS.Utility.FlowDirectionResult。</returns>
        FlowDirectionResult FlowDirection(string mapName, FlowDirectionParam flowDirectionParam);

        ///<summary>
        /// 流量分析。
        ///</summary>
        ///<param name="mapName">地图名称。</param> 
        ///<param name="flowAccumulationParam">流量分析参数类。</param>
        ///<returns>返回 SuperMap.IS.Utility.FlowAccumulationResult。</returns>
        FlowAccumulationResult FlowAccumulation(string mapName, FlowAccumulationParam flowAccumulationParam);
    }
}
