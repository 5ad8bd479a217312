/*
 * Forwards spatial and network analysis requests to the IMap that the MapControl held when this
 * object was built. Most methods wrap the map call in a try block and return null, or false for
 * boolean results, when any exception occurs. A few also return null early when the map or a
 * required parameter is null. The network weight updates differ: they call the map directly, so
 * their exceptions reach the caller. The constructor is internal, so only code in the same
 * assembly can create an instance.
 */
using SuperMap.IS.Utility;
using SuperMap.IS.Web;
using System;

namespace SuperMap.IS.AjaxControls
{
    public class SpatialAnalyst
    {
        /// <summary>
        /// The map reference is read once in the constructor, so later changes to the control's Map
        /// property are not seen by this object.
        /// </summary>
        private IMap m_tcpMap;
        private MapControl m_mapControl;
        /// <summary>
        /// 新建空间分析对象
        /// </summary>
        /// <param name="mapControl">Map控件</param>
        internal SpatialAnalyst(MapControl mapControl)
        {
            this.m_mapControl = mapControl;
            // A null Map is accepted here. The guarded methods then return null; the others throw
            // NullReferenceException inside their try blocks, which turns into null or false.
            this.m_tcpMap = this.m_mapControl.Map;
        }

        /// <summary>
        /// 得到距限制时间最近的设施点网络分析方法
        /// </summary>
        public ProximityResult ClosestFacility(MapCoord eventPoint, ProximityParam proximityParam)
        {
            try
            {
                // A null map or parameter object returns null before the map is called; eventPoint
                // is passed on unchecked.
                if (this.m_tcpMap == null || proximityParam == null)
                {
                    return null;
                }

                return this.m_tcpMap.ClosestFacility(eventPoint, proximityParam);
            }
            catch
            { };

            // Reached only when the map call threw, so both a failed call and the guard above
            // yield null.
            return null;
        }

        #region 路径分析

        /// <summary>
        ///根据坐标点进行最佳路径计算
        /// </summary>
        /// <param name="keyPoints">关键点数组。至少2个点</param>
        /// <param name="routeParam">路径分析参数</param>
        /// <returns>路径分析结果</returns>
        public RouteResult FindPath(MapCoord[] keyPoints, RouteParam routeParam)
        {
            try
            {
                // Only the map and routeParam are checked. keyPoints, including an array with
                // fewer than two points, is left to the map to accept or reject, and any exception
                // ends as null.
                if (this.m_tcpMap == null || routeParam == null)
                {
                    return null;
                }
                return this.m_tcpMap.FindPath(keyPoints, routeParam);
            }
            catch (Exception ex)
            { }
            // Null here means the map call threw.
            return null;

        }

        /// <summary>
        ///根据设施点ID进行最佳路径计算
        /// </summary>
        /// <param name="keyIDs">设施点的ID。至少2个点</param>
        /// <param name="routeParam">路径分析参数</param>
        /// <returns>路径分析结果</returns>
        public RouteResult FindPath(int[] keyIDs, RouteParam routeParam)
        {
            try
            {
                // Uses the same guard as the coordinate overload; the IDs are not checked locally.
                if (this.m_tcpMap == null || routeParam == null)
                {
                    return null;
                }

                return this.m_tcpMap.FindPath(keyIDs, routeParam);
            }
            catch (Exception ex)
            { }
            return null;
        }

        #endregion
        #region 缓冲区分析

        public ResultSet BufferQuery(BufferParam bufferParam, QueryParam queryParam)
        {
            try
            {
                // Both parameter objects are required; if either is null, null is returned without
                // querying the map.
                if (this.m_tcpMap == null || bufferParam == null || queryParam == null)
                {
                    return null;
                }

                return this.m_tcpMap.BufferQuery(bufferParam, queryParam);
            }
            catch (Exception ex)
            { }
            return null;
        }

        /// <summary>
        /// 缓冲区查询，bufferSourceHighlight 参数不参与查询
        /// </summary>
        public ResultSet BufferQuery(BufferParam bufferParam, QueryParam queryParam, Highlight bufferSourceHighlight)
        {
            try
            {
                if (this.m_tcpMap == null || bufferParam == null || queryParam == null)
                {
                    return null;
                }

                // Forwards exactly the same two arguments as the two-parameter overload, so both
                // overloads give the same result for the same buffer and query parameters.
                return this.m_tcpMap.BufferQuery(bufferParam, queryParam);
            }
            catch (Exception ex)
            { }
            return null;
        }

        #endregion 缓冲区分析

        #region  公交网络,线和站点的增删改查操作

        public BusSolutionItem[] GetBusSolution(int[] ids, BusSolutionParam busSolutionParam)
        {
            try
            {
                // There is no null guard, so a null map raises an exception inside the try and the
                // method returns null.
                return this.m_tcpMap.GetBusSolution(ids, busSolutionParam);
            }
            catch (Exception ex)
            { }
            return null;
        }

        public BusSolutionItem[] GetBusSolution(string[] names, BusSolutionParam busSolutionParam)
        {
            try
            {
                // Same forwarding as the ID overload, with the request keyed by stop names.
                return this.m_tcpMap.GetBusSolution(names, busSolutionParam);
            }
            catch (Exception ex)
            { }
            return null;
        }

        public BusSolutionItem[] GetBusSolution(MapCoord[] points, double tolerance, BusSolutionParam busSolutionParam)
        {
            try
            {
                // tolerance is passed to the map unchanged.
                return this.m_tcpMap.GetBusSolution(points, tolerance, busSolutionParam);
            }
            catch (Exception ex)
            { }

            return null;
        }

        public BusLineItem[] FindBusLine(string fuzzyBusLineName)
        {
            try
            {
                // Forwards to the map's FuzzyFindBusLine with the name fragment unchanged.
                return this.m_tcpMap.FuzzyFindBusLine(fuzzyBusLineName);
            }
            catch (Exception ex)
            { }
            return null;
        }

        public BusStopItem[] FindBusStop(string fuzzyStopName)
        {
            try
            {
                // Forwards to the map's FuzzyFindStop with the name fragment unchanged.
                return this.m_tcpMap.FuzzyFindStop(fuzzyStopName);
            }
            catch (Exception ex)
            { }
            return null;
        }

        public BusLineItem[] GetBusLineByStop(int interchangeID)
        {
            try
            {
                // The integer is handed to GetBusLinesByStopID, so the map treats it as a stop ID.
                return this.m_tcpMap.GetBusLinesByStopID(interchangeID);
            }
            catch (Exception ex)
            { }
            return null;
        }

        public BusLineItem[] GetBusLineByStop(string stopName)
        {
            try
            {
                // Overload keyed by name, forwarded to GetBusLinesByStopName.
                return this.m_tcpMap.GetBusLinesByStopName(stopName);
            }
            catch (Exception ex)
            { }
            return null;
        }

        public BusStopItem[] GetBusStopByLine(int buslineID, bool forward)
        {
            try
            {
                // forward is passed unchanged to GetFollowingStops together with the line ID.
                return this.m_tcpMap.GetFollowingStops(buslineID, forward);
            }
            catch (Exception ex)
            { }
            return null;
        }
        /// <summary>
        /// 显示换乘方案，使用默认线站样式
        /// </summary>
        /// <param name="routing">换乘方案</param>
        /// <returns>包含换乘方案的图片</returns>
        public MapImage ShowRouting(BusRoutingItem routing)
        {
            // Delegates with both styles null, so it shares the three-argument overload's
            // exception handling.
            return this.ShowRouting(routing, null, null);
        }

        /// <summary>
        /// 显示换乘方案，使用指定的线站样式
        /// </summary>
        /// <param name="routing">换乘方案</param>
        /// <param name="stopStyle">站点的显示样式</param>
        /// <param name="lineStyle">线的显示样式</param>
        /// <returns>包含换乘方案的图片</returns>
        public MapImage ShowRouting(BusRoutingItem routing, Style stopStyle, Style lineStyle)
        {
            try
            {
                // Null styles are forwarded as they are; the map decides how to draw with them.
                return this.m_tcpMap.ShowRouting(routing, stopStyle, lineStyle);
            }
            catch (Exception ex)
            { }
            return null;
        }

        #region  公交线站点的显示

        /// <summary>
        /// 显示指定的公交线路到地图上，使用默认的显示风格
        /// </summary>
        /// <param name="lineSmID">公交线路的ID</param>
        /// <returns>包含公交线路样式的图片</returns>
        public MapImage ShowBusLine(int lineSmID)
        {
            // Delegates with a null style, so it shares the two-argument overload's catch.
            return this.ShowBusLine(lineSmID, null);
        }

        /// <summary>
        /// 显示指定的公交线路到地图上
        /// </summary>
        /// <param name="lineSmID">公交线路的ID</param>
        /// <param name="lineStyle">显示样式</param>
        /// <returns>包含公交线路样式的图片</returns>
        public MapImage ShowBusLine(int lineSmID, Style lineStyle)
        {
            try
            {
                return this.m_tcpMap.ShowBusLine(lineSmID, lineStyle);
            }
            catch { };
            // Any exception from the map's drawing call ends here as null.
            return null;
        }

        /// <summary>
        /// 显示指定的公交站点到地图上，用默认的样式
        /// </summary>
        /// <param name="stopSmID">公交站点序号</param>
        /// <returns>包含公交站点样式的图片</returns>
        public MapImage ShowBusStop(int stopSmID)
        {
            // Delegates with a null style, so it shares the two-argument overload's catch.
            return this.ShowBusStop(stopSmID, null);
        }
        /// <summary>
        /// 显示指定的公交站点到地图上，用指定的样式
        /// </summary>
        /// <param name="stopSmID">公交站点序号</param>
        /// <param name="stopStyle">公交站点样式</param>
        /// <returns>包含公交线站点样式的图片</returns>
        public MapImage ShowBusStop(int stopSmID, Style stopStyle)
        {
            try
            {
                return this.m_tcpMap.ShowBusStop(stopSmID, stopStyle);
            }
            catch { };
            // Any exception from the map's drawing call ends here as null.
            return null;
        }
        #endregion

        #endregion

        #region 网络权值更新

        public double UpdateNodeWeight(string mapName, NetworkParams networkParams, int nodeID, int fromEdgeID, int toEdgeID, double weight)
        {
            // This method has no try block, so exceptions from the map, including a
            // NullReferenceException when the map is null, propagate to the caller.
            return this.m_tcpMap.UpdateNodeWeight(mapName, networkParams, nodeID, fromEdgeID, toEdgeID, weight);
        }

        /// <summary>
        /// The array lengths are not compared here; the four arrays go to the map as given, and its
        /// result array is returned directly.
        /// </summary>
        public double[] UpdateNodeWeight(string mapName, NetworkParams networkParams, int[] nodeIDs, int[] fromEdgeIDs, int[] toEdgeIDs, double[] weights)
        {
            return this.m_tcpMap.UpdateNodeWeight(mapName, networkParams, nodeIDs, fromEdgeIDs, toEdgeIDs, weights);
        }

        public double UpdateEdgeWeight(string mapName, NetworkParams networkParams, int edgeID, int fromNodeID, int toNodeID, double weight)
        {
            // Also unguarded, so exceptions propagate just as in UpdateNodeWeight.
            return this.m_tcpMap.UpdateEdgeWeight(mapName, networkParams, edgeID, fromNodeID, toNodeID, weight);
        }

        public double[] UpdateEdgeWeight(string mapName, NetworkParams networkParams, int[] edgeIDs, int[] fromNodeIDs, int[] toNodeIDs, double[] weights)
        {
            // The batch edge overload passes its arrays through unchecked and without a try block.
            return this.m_tcpMap.UpdateEdgeWeight(mapName, networkParams, edgeIDs, fromNodeIDs, toNodeIDs, weights);
        }

        #endregion

        #region 几何对象运算操作

        /// <summary>
        /// 对输入的几何对象按照操作类型，与参数几何对象进行几何运算，并返回运算结果
        /// 要求所有的几何对象采用相同的坐标系统，否则几何运算的结果可能没有实际的意义
        /// </summary>
        /// <param name="source">要进行运算的几何对象</param>
        /// <param name="param">参与运算的几何对象</param>
        /// <param name="operation">空间操作的类型</param>
        /// <returns>几何运算的结果，出错时为 null</returns>
        public Geometry SpatialOperate(Geometry source, Geometry param, SpatialOperationType operation)
        {
            try
            {
                // source and param are not null-checked here; any exception the map raises for
                // them becomes null.
                return this.m_tcpMap.SpatialOperate(source, param, operation);
            }
            catch (Exception ex)
            { }
            return null;
        }

        /// <summary>
        /// 叠加分析接口
        /// </summary>
        /// <param name="param">叠加参数</param>
        /// <returns>叠加分析的结果</returns>
        public OverlayResult OverlayAnalyst(OverlayParam param)
        {
            try
            {
                // param is forwarded without a null check; failures return null.
                return this.m_tcpMap.OverlayAnalyst(param);
            }
            catch (Exception ex)
            { }
            return null;
        }

        #endregion

        #region 添加了公交线站点查询,修改

        public BusLineItem GetBusLine(int busLineID)
        {
            try
            {
                // A missing or failing lookup returns null, because exceptions are caught here.
                return this.m_tcpMap.GetBusLine(busLineID);
            }
            catch (Exception ex)
            { }
            return null;
        }

        public BusStopItem GetBusStop(int busStopID)
        {
            try
            {
                // Same pattern as GetBusLine, but for a stop ID.
                return this.m_tcpMap.GetBusStop(busStopID);
            }
            catch (Exception ex)
            { }
            return null;
        }

        public bool UpdateBusLinePriority(int buslineSmID, int priority)
        {

            try
            {
                // false covers both a map that reports no update and a call that threw.
                return this.m_tcpMap.UpdateBusLinePriority(buslineSmID, priority);
            }
            catch (Exception ex)
            { }
            return false;
        }

        public bool UpdateBusLinesPriority(int[] buslineSmIDs, int priority)
        {

            try
            {
                // A single priority value is sent for every ID in the array.
                return this.m_tcpMap.UpdateBusLinesPriority(buslineSmIDs, priority);
            }
            catch (Exception ex)
            { }
            return false;
        }

        #endregion

        #region 服务区分析

        /// <summary>
        /// 服务区分析
        /// </summary>
        /// <param name="centerPoints">中心点的坐标数组</param>
        /// <param name="serviceRanges">服务范围数组</param>
        /// <param name="isFromSite">中心点为起点或者终点</param>
        /// <param name="notOverlap">是否不互相叠加</param>
        /// <param name="resultRouteName">用于存储结果路由的数据集名称，为空则不生成结果路由数据集</param>
        /// <param name="serviceAreaName">用于存储结果服务区数据集名称，为空则不生成结果服务区数据集</param>
        /// <param name="networkParams">网络分析参数</param>
        public bool ServiceArea(MapCoord[] centerPoints, double[] serviceRanges, bool isFromSite, bool notOverlap, string resultRouteName, string serviceAreaName, NetworkParams networkParams)
        {
            try
            {
                // Returns false on any exception. resultRouteName and serviceAreaName are
                // forwarded unchanged, empty strings included.
                return this.m_tcpMap.ServiceArea(centerPoints, serviceRanges, isFromSite, notOverlap, resultRouteName, serviceAreaName, networkParams);
            }
            catch (Exception ex)
            { }
            return false;
        }

        /// <summary>
        /// 服务区分析
        /// </summary>
        /// <param name="centerIDs">中心点的ID数组</param>
        /// <param name="serviceRanges">服务范围数组</param>
        /// <param name="isFromSite">中心点为起点或者终点</param>
        /// <param name="notOverlap">是否不互相叠加</param>
        /// <param name="resultRouteName">用于存储结果路由的数据集名称，为空则不生成结果路由数据集</param>
        /// <param name="serviceAreaName">用于存储结果服务区数据集名称，为空则不生成结果服务区数据集</param>
        /// <param name="networkParams">网络分析参数</param>
        public bool ServiceArea(int[] centerIDs, double[] serviceRanges, bool isFromSite, bool notOverlap, string resultRouteName, string serviceAreaName, NetworkParams networkParams)
        {
            try
            {
                // Same as the coordinate overload, but the centers are identified by ID.
                return this.m_tcpMap.ServiceArea(centerIDs, serviceRanges, isFromSite, notOverlap, resultRouteName, serviceAreaName, networkParams);
            }
            catch (Exception ex)
            { }

            return false;
        }

        #endregion

        /// <summary>
        /// 配置中心分析
        /// </summary>
        /// <param name="allocateParam">配置分析参数</param>
        public AllocateResult Allocate(AllocateParam allocateParam)
        {
            try
            {
                // allocateParam is not null-checked locally; any exception becomes null.
                return this.m_tcpMap.Allocate(allocateParam);
            }
            catch (Exception ex)
            { }
            return null;
        }

        /// <summary>
        /// 均衡配置中心分析
        /// </summary>
        /// <param name="locationsAllocateParam">均衡区域分析参数信息</param>
        public LocationsAllocateResult LocationsAllocate(LocationsAllocateParam locationsAllocateParam)
        {
            try
            {
                // Forwarded unchanged; an exception returns null.
                return this.m_tcpMap.LocationsAllocate(locationsAllocateParam);
            }
            catch (Exception ex)
            { }
            return null;
        }

        /// <summary>
        /// 物流分析
        /// </summary>
        /// <param name="centerIDs">中心点ID的集合</param>
        /// <param name="targetIDs">目标点ID的集合</param>
        /// <param name="totalMinCost">求总成本最小解还是每个目标点成本最小解</param>
        /// <param name="routeParam">路径分析参数</param>
        public LogisticsResult Logistics(int[] centerIDs, int[] targetIDs, bool totalMinCost, RouteParam routeParam)
        {
            try
            {
                // totalMinCost is forwarded unchanged and selects the cost mode on the map side.
                return this.m_tcpMap.Logistics(centerIDs, targetIDs, totalMinCost, routeParam);
            }
            catch (Exception ex)
            { }
            return null;
        }

        /// <summary>
        /// 物流分析
        /// </summary>
        /// <param name="centerPoints">中心点坐标集合</param>
        /// <param name="targetPoints">目标点坐标集合</param>
        /// <param name="totalMinCost">求总成本最小解还是每个目标点成本最小解</param>
        /// <param name="routeParam">路径分析参数</param>
        public LogisticsResult Logistics(MapCoord[] centerPoints, MapCoord[] targetPoints, bool totalMinCost, RouteParam routeParam)
        {
            try
            {
                // Coordinate overload with the same forwarding and catch as the ID version.
                return this.m_tcpMap.Logistics(centerPoints, targetPoints, totalMinCost, routeParam);
            }
            catch (Exception ex)
            { }
            return null;
        }
        /// <summary>
        /// 下游追踪分析
        /// </summary>
        /// <param name="streamParam">下游追踪分析参数</param>
        public StreamResult DownStream(StreamParam streamParam)
        {
            try
            {
                // streamParam is forwarded unchecked; failures return null.
                return this.m_tcpMap.DownStream(streamParam);
            }
            catch (Exception ex)
            { }
            return null;
        }

        /// <summary>
        /// 上游追踪分析
        /// </summary>
        /// <param name="streamParam">上游追踪分析参数</param>
        public StreamResult UpStream(StreamParam streamParam)
        {
            try
            {
                // Mirrors DownStream, calling the map's UpStream.
                return this.m_tcpMap.UpStream(streamParam);
            }
            catch (Exception ex)
            { }
            return null;
        }


        /// <summary>
        /// 根据事件表生成几何对象
        /// </summary>
        /// <param name="param">生成参数</param>
        /// <returns>生成结果，出错时为 null</returns>
        public string GenerateGeometryByEventTable(GenerateGeometryByEventTableParam param)
        {
            try
            {
                // The map's string result is returned as is; null here means the call threw.
                return this.m_tcpMap.GenerateGeometryByEventTable(param);
            }
            catch (Exception ex)
            { }
            return null;
        }

    }
}
