using SuperMap.IS.Utility;

namespace SuperMap.IS.ServiceInterface
{
    ///<summary>
    /// 网络分析服务协定。
    ///</summary>
    public interface INetworkAnalystService : IService
    {
        ///<summary>
        /// 行驶路径计算。
        ///</summary>
        ///<param name="mapCoords">要进行路径分析的点对象坐标数组。</param>
        ///<param name="routeParam">路径分析参数类。</param>
        ///<param name="mapParam">地图参数类。</param>
        ///<returns>返回 RouteResult 路径分析结果类对象。</returns>
        RouteResult FindPath(MapCoord[] mapCoords, RouteParam routeParam, MapParam mapParam);

        ///<summary>
        /// 行驶路径计算。
        ///</summary>
        ///<param name="keyIDs">要进行路径分析的点的 ID 数组。</param>
        ///<param name="routeParam">路径分析参数类。</param>
        ///<param name="mapParam">地图参数类。</param>
        ///<returns>返回 RouteResult 路径分析结果类对象。</returns>
        RouteResult FindPath(int[] keyIDs, RouteParam routeParam, MapParam mapParam);


        ///<summary>
        /// 最近设施分析。
        ///</summary>
        ///<param name="eventPoint">事件点。</param>
        ///<param name="proximityParam">最近设施分析参数类。</param>
        ///<param name="mapParam">地图参数类。</param>
        ///<returns>返回 ProximityResult 类结果。</returns>
        ProximityResult ClosestFacility(MapCoord eventPoint, ProximityParam proximityParam, MapParam mapParam);

        /// <summary>
        /// 模糊查询公交站点。
        /// </summary>
        /// <param name="fuzzyStopName">公交站点或者公交线名称关键字。</param>
        /// <param name="mapParam">地图参数类。</param>
        /// <returns></returns>
        BusStopItem[] FuzzyFindStop(string fuzzyStopName, MapParam mapParam);

        /// <summary>
        /// 模糊查询公交线。
        /// </summary>
        /// <param name="fuzzyBusLineName">公交站点或者公交线名称关键字。</param>
        /// <param name="mapParam">地图参数类。</param>
        /// <returns></returns>
        BusLineItem[] FuzzyFindBusLine(string fuzzyBusLineName, MapParam mapParam);

        /// <summary>
        /// 根据站点 ID 查询经过该站点的公交线。
        /// </summary>
        /// <param name="interchangeID">站点 ID。</param>
        /// <param name="mapParam">地图参数类。</param>
        /// <returns></returns>
        BusLineItem[] GetBusLinesByStopID(int interchangeID, MapParam mapParam);

        /// <summary>
        /// 根据站点名称查询经过该站点的公交线。
        /// </summary>
        /// <param name="stopName">站点名称。</param>
        /// <param name="mapParam">地图参数类。</param>
        /// <returns></returns>
        BusLineItem[] GetBusLinesByStopName(string stopName, MapParam mapParam);

        /// <summary>
        /// 获取指定公交线。
        /// </summary>
        /// <param name="busLineID">指定公交线ID。</param>
        /// <param name="mapParam">地图参数类。</param>
        BusLineItem GetBusLine(int busLineID, MapParam mapParam);

        /// <summary>
        /// 获取指定公交站点。
        /// </summary>
        /// <param name="busStopID">指定公交站点ID。</param>
        /// <param name="mapParam">地图参数类。</param>
        /// <returns></returns>
        BusStopItem GetBusStop(int busStopID, MapParam mapParam);

        /// <summary>
        /// 查询指定公交线的后续站点。
        /// </summary>
        /// <param name="buslineID">公交线 ID。</param>
        /// <param name="bForward">是否是正段。</param>
        /// <param name="mapParam">地图参数类。</param>
        /// <returns></returns>
        BusStopItem[] GetFollowingStops(int buslineID, bool bForward, MapParam mapParam);

        /// <summary>
        /// 获取公交方案。
        /// 通过公交站点 ID 获取公交方案。
        /// </summary>
        /// <param name="startID">起始站点 ID。</param>
        /// <param name="endID">终止站点 ID。</param>
        /// <param name="busSolutionParam">公交方案参数类。</param>
        /// <param name="mapParam">地图参数类。</param>
        BusSolutionItem GetBusSolution(int startID, int endID, BusSolutionParam busSolutionParam, MapParam mapParam);

        /// <summary>
        /// 获取公交方案。
        /// 根据指定起讫点名称获取公交方案。
        /// </summary>
        /// <param name="startText">起点名称。</param>
        /// <param name="endText">终点名称。</param>
        /// <param name="busSolutionParam">公交方案参数类。</param>
        /// <param name="mapParam">地图参数类。</param>
        /// <returns></returns>
        BusSolutionItem GetBusSolution(string startText, string endText, BusSolutionParam busSolutionParam, MapParam mapParam);

        /// <summary>
        /// 获取公交方案。
        /// 根据指定起迄点坐标和公交方案参数计算乘车方案。
        /// </summary>
        /// <param name="startPoint">起点坐标。</param>
        /// <param name="endPoint">终点坐标。</param>
        /// <param name="tolerance">精度。</param>
        /// <param name="busSolutionParam">公交方案参数类。</param>
        /// <param name="mapParam">地图参数类。</param>
        BusSolutionItem GetBusSolution(MapCoord startPoint, MapCoord endPoint, double tolerance, BusSolutionParam busSolutionParam, MapParam mapParam);

        ///<summary>
        /// 显示一条公交方案。
        ///</summary>
        ///<param name="routing">公交方案。</param>
        ///<param name="stopStyle">公交站点显示风格类。</param>
        ///<param name="lineStyle">线显示风格类。</param>
        ///<param name="mapParam">地图参数类。</param>
        ///<returns>返回 MapImage。</returns>
        MapImage ShowRouting(BusRoutingItem routing, Style stopStyle, Style lineStyle, MapParam mapParam);

        ///<summary>
        /// 显示公交线。
        ///</summary>
        ///<param name="lineID">公交线 ID。</param>
        ///<param name="lineStyle">公交线显示风格类。</param>
        ///<param name="mapParam">地图参数类。</param>
        ///<returns>返回 MapImage。</returns>
        MapImage ShowBusLine(int lineID, Style lineStyle, MapParam mapParam);

        ///<summary>
        /// 显示公交站点。
        ///</summary>
        ///<param name="stopID">公交站点 ID。</param>
        ///<param name="stopStyle">公交站点显示风格类。</param>
        ///<param name="mapParam">地图参数类。</param>
        ///<returns>返回 MapImage。</returns>
        MapImage ShowBusStop(int stopID, Style stopStyle, MapParam mapParam);

        /// <summary>
        /// 更改公交线优先级 
        /// </summary>
        /// <param name="buslineSmID">公交线</param>
        /// <param name="priority">公交线优先级</param>
        /// <param name="mapParam">地图参数类。</param>
        /// <returns></returns>
        bool UpdateBusLinePriority(int buslineSmID, int priority, MapParam mapParam);
            
        /// <summary>
        /// 更改多条公交线优先级
        /// </summary>
        /// <param name="buslineSmIDs">多条公交线</param>
        /// <param name="priority">公交线优先级</param>
        /// <param name="mapParam">地图参数类。</param>
        /// <returns></returns>
        bool UpdateBusLinesPriority(int[] buslineSmIDs, int priority, MapParam mapParam);
            
        ///<summary>
        /// 更新结点阻力值。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="networkParams">网络分析参数类。</param>
        ///<param name="nodeID">结点 SmNodeID。</param>
        ///<param name="fromEdgeID">进入弧段 SmEdgeID。</param>
        ///<param name="toEdgeID">输出弧段 SmEdgeID。</param>
        ///<param name="weight">新的权值。</param>
        ///<returns>返回更新后的阻力值。</returns>
        double UpdateNodeWeight(string mapName, NetworkParams networkParams, int nodeID, int fromEdgeID, int toEdgeID, double weight);

        ///<summary>
        /// 批量更新结点阻力值，返回更新后的阻力值数组。
        ///</summary>
        double[] UpdateNodeWeight(string mapName, NetworkParams networkParams, int[] nodeIDs, int[] fromEdgeIDs, int[] toEdgeIDs, double[] weights);

        ///<summary>
        /// 更新弧段阻力值。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="networkParams">网络分析参数类。</param>
        ///<param name="edgeID">弧段 SmEdgeID。</param>
        ///<param name="fromNodeID">弧段起始结点 ID。</param>
        ///<param name="toNodeID">弧段终止结点 ID。</param>
        ///<param name="weight">新的权值。</param>
        ///<returns>返回更新后的阻力值。</returns>
        double UpdateEdgeWeight(string mapName, NetworkParams networkParams, int edgeID, int fromNodeID, int toNodeID, double weight);

        ///<summary>
        /// 批量更新弧段阻力值，返回更新后的阻力值数组。
        ///</summary>
        double[] UpdateEdgeWeight(string mapName, NetworkParams networkParams, int[] edgeIDs, int[] fromNodeIDs, int[] toNodeIDs, double[] weights);

        /// <summary>
        /// 服务区分析（坐标列表）
        /// </summary>
        /// <param name="centerPoints">服务区分析的起始站点集合</param>
        /// <param name="serviceRanges">服务区分析的范围阻抗数组</param>
        /// <param name="isFromSite">分析方式 true 为从设施点，false 为往设施点</param>
        /// <param name="notOverlap">设施点之间的边界是否产生交叉</param>
        /// <param name="resultRouteName">结果显示路由名</param>
        /// <param name="serviceAreaName">结果服务区名称</param>
        /// <param name="networkParams">网络分析参数类。</param>
        /// <param name="mapName">地图名称。</param>
        bool ServiceArea(MapCoord[] centerPoints, double[] serviceRanges, bool isFromSite, bool notOverlap,
                string resultRouteName, string serviceAreaName, NetworkParams networkParams, string mapName);

        /// <summary>
        /// 服务区分析（站点列表）
        /// </summary>
        /// <param name="centerIDs">服务区分析的起始站点集合</param>
        /// <param name="serviceRanges">服务区分析的范围阻抗数组</param>
        /// <param name="isFromSite">分析方式 true 为从设施点，false 为往设施点</param>
        /// <param name="notOverlap">设施点之间的边界是否产生交叉</param>
        /// <param name="resultRouteName">结果显示路由名</param>
        /// <param name="serviceAreaName">结果服务区名称</param>
        /// <param name="networkParams">网络分析参数类。</param>
        /// <param name="mapName">地图名称。</param>
        bool ServiceArea(int[] centerIDs, double[] serviceRanges, bool isFromSite, bool notOverlap, 
            string resultRouteName, string serviceAreaName, NetworkParams networkParams, string mapName);

        /// <summary>
        /// 物流分析服务接口（坐标列表）
        /// </summary>
        /// <param name="centerPoints">服务中心集合[坐标]</param>
        /// <param name="targetPoints">目标点集合[坐标]</param>
        /// <param name="totalMinCost">是否使用总最小开销分析方式</param>
        /// <param name="routeParam">路径分析参数类</param>
        /// <param name="mapParam">地图参数类。</param>
        /// <returns>物流分析结果类</returns>
        LogisticsResult Logistics(MapCoord[] centerPoints, MapCoord[] targetPoints,
             bool totalMinCost, RouteParam routeParam, MapParam mapParam);

        /// <summary>
        /// 物流分析服务接口
        /// </summary>
        /// <param name="centerIDs">服务中心集合[SmID]</param>
        /// <param name="targetIDs">目标点集合[SmID]</param>
        /// <param name="totalMinCost">是否使用总最小开销分析方式</param>
        /// <param name="routeParam">路径分析参数类</param>
        /// <param name="mapParam">地图参数类。</param>
        /// <returns>物流分析结果类</returns>
        LogisticsResult Logistics(int[] centerIDs, int[] targetIDs, bool totalMinCost, RouteParam routeParam, MapParam mapParam);

        ///<summary>
        /// 溯源分析方式执行。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="streamParam">溯源分析参数类。</param>
        ///<returns>返回 StreamResult。</returns>
        StreamResult UpStream(string mapName, StreamParam streamParam);

        ///<summary>
        /// 追溯分析方式执行。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="streamParam">追溯分析参数类。</param>
        ///<returns>返回 StreamResult。</returns>
        StreamResult DownStream(string mapName, StreamParam streamParam);

        /// <summary>
        /// 根据事件表生成对象。
        /// </summary>
        /// <param name="param">根据事件表生成对象参数类。</param>
        /// <returns></returns>
        string GenerateGeometryByEventTable(GenerateGeometryByEventTableParam param);

        /// <summary>
        /// 设施分配分析。
        /// </summary>
        /// <param name="allocateParam"></param>
        /// <param name="mapParam"></param>
        /// <returns></returns>
        AllocateResult Allocate(AllocateParam allocateParam, MapParam mapParam);

        /// <summary>
        /// 连锁店选址分析。
        /// </summary>
        /// <param name="locationsAllocateParam"></param>
        /// <param name="mapParam"></param>
        /// <returns></returns>
        LocationsAllocateResult LocationsAllocate(LocationsAllocateParam locationsAllocateParam, MapParam mapParam);

        /// <summary>
        /// TSP 旅行商路径计算(坐标列表)。
        /// </summary>
        /// <param name="startPoint"></param>
        /// <param name="tourPoints"></param>
        /// <param name="endPoint"></param>
        /// <param name="routeParam"></param>
        /// <param name="mapParam"></param>
        RouteResult FindTspPath(MapCoord startPoint, MapCoord[] tourPoints, MapCoord endPoint, RouteParam routeParam, MapParam mapParam);

        /// <summary>
        /// TSP 旅行商路径计算。
        /// </summary>
        /// <param name="startID"></param>
        /// <param name="tourIDs"></param>
        /// <param name="endID"></param>
        /// <param name="routeParam"></param>
        /// <param name="mapParam"></param>
        RouteResult FindTspPath(int startID, int[] tourIDs, int? endID, RouteParam routeParam, MapParam mapParam);       
   }
}
