/*
 * Exposes analysis calls on the map service behind a MapControl: closest facility, routing, buffer
 * queries, bus transfers and lookups, network weights, spatial operations, overlay, service areas,
 * stream tracing and allocation. The constructor captures the control's Map once, and each method
 * forwards its arguments to that object. Most methods catch every exception and return null or
 * false, so a failure looks the same as an empty result. The four weight-update methods let errors
 * propagate. Several methods push the returned map image back into the MapControl, through
 * UpdateValidMapUrl or by setting MapUrl directly.
 */
using System;
using SuperMap.IS.Utility;
using SuperMap.IS.Web;
using SuperMap.IS.WebControls.Utility;


namespace SuperMap.IS.WebControls
{
    /// <summary>
    /// 提供空间分析相关方法类
    /// </summary>
    public class SpatialAnalyst
    {
        /// <summary>
        /// Captured once in the constructor; if the control's Map is replaced later, this instance
        /// keeps calling the object it captured.
        /// </summary>
        private IMap _tcpMap;
        private MapControl _mapControl;

        /// <summary>
        /// Only code in this assembly can create instances. A null mapControl throws here when its
        /// Map is read.
        /// </summary>
        internal SpatialAnalyst(MapControl mapControl)
        {
            _mapControl = mapControl;
            _tcpMap = _mapControl.Map;
        }

        /// <summary>
        /// 最近设施分析
        /// </summary>
        /// <param name="eventPoint">鼠标事件点</param>
        /// <param name="proximityParam">最近设施分析参数</param>
        /// <returns>最近设施分析结果</returns>
        public ProximityResult ClosestFacility(MapCoord eventPoint, ProximityParam proximityParam)
        {
            try
            {
                //基本验证
                if (_tcpMap == null || proximityParam == null)
                {
                    // A null map or parameter returns null before any service call; eventPoint is
                    // forwarded unchecked.
                    return null;
                }
                ProximityResult result = _tcpMap.ClosestFacility(eventPoint, proximityParam);
                if (result != null)
                {
                    // Only a non-null result updates the control, and only its MapResult is handed
                    // to UpdateValidMapUrl.
                    this._mapControl.UpdateValidMapUrl(result.MapResult);
                }
                return result;
            }
            catch { }
            // Any exception from the service or from the control update is swallowed and reported
            // as null, the same as a missing result.
            return null;
        }

        /// <summary>
        /// 最佳路径分析
        /// </summary>
        /// <param name="keyPoints">关键点坐标</param>
        /// <param name="routeParam">最佳路径分析参数</param>
        /// <returns>最佳路径分析结果</returns>
        public RouteResult FindPath(MapCoord[] keyPoints, RouteParam routeParam)
        {
            try
            {
                //基本验证
                if (_tcpMap == null || routeParam == null)
                {
                    // A null map or route parameter returns null without a service call; keyPoints
                    // is not checked, so a null or empty array goes to the service as is.
                    return null;
                }

                // If the service returns null, reading result.MapResult on the next line throws,
                // and the catch turns that into a null return.
                RouteResult result = _tcpMap.FindPath(keyPoints, routeParam);
                //FindPath是直接在原地图使用Highlight结果渲染，需要ReFresh
                if (result.MapResult != null && WebControlUtility.IsHighlight(routeParam.Highlight))
                {
                    // MapUrl is replaced only when the result carries a map image and IsHighlight
                    // accepts the route's highlight; otherwise the control keeps its current map.
                    this._mapControl.MapUrl = result.MapResult.MapUrl;
                }
                return result;
            }
            catch (Exception ex) { }
            return null;
        }

        /// <summary>
        /// 最佳路径分析
        /// </summary>
        /// <param name="keyIDs">关键点ID</param>
        /// <param name="routeParam">最佳路径分析参数</param>
        /// <returns>最佳路径分析结果</returns>
        public RouteResult FindPath(int[] keyIDs, RouteParam routeParam)
        {
            try
            {
                //基本验证
                if (_tcpMap == null || routeParam == null)
                {
                    return null;
                }

                // Same flow as the coordinate overload, with node IDs in place of coordinates. A
                // null result again ends up as null through the catch, and the map changes only
                // for a highlighted route.
                RouteResult result = _tcpMap.FindPath(keyIDs, routeParam);
                //FindPath是直接在原地图使用Highlight结果渲染，需要ReFresh
                if (result.MapResult != null && WebControlUtility.IsHighlight(routeParam.Highlight))
                {
                    this._mapControl.MapUrl = result.MapResult.MapUrl;
                }
                return result;
            }
            catch (Exception ex) { }
            return null;
        }

        /// <summary>
        ///缓冲区查询
        /// </summary>
        /// <param name="bufferParam">缓冲区分析参数</param>
        /// <param name="queryParam">SQL查询参数</param>
        /// <returns>查询结果集合</returns>
        public ResultSet BufferQuery(BufferParam bufferParam, QueryParam queryParam)
        {
            try
            {
                //基本验证
                if (_tcpMap == null || bufferParam == null || queryParam == null)
                {
                    // A null map, buffer parameter or query parameter returns null without calling
                    // the service.
                    return null;
                }

                ResultSet result = _tcpMap.BufferQuery(bufferParam, queryParam);
                // The whole ResultSet, not a map result, goes to UpdateValidMapUrl, and this
                // happens whether or not the service returned null.
                this._mapControl.UpdateValidMapUrl(result);
                return result;
            }
            catch (Exception ex) { }
            return null;
        }

        /// <summary>
        ///缓冲区查询
        /// </summary>
        /// <param name="bufferParam">缓冲区分析参数</param>
        /// <param name="queryParam">SQL查询参数</param>
        /// <param name="bufferSourceHighlight">缓冲区查询的原始高亮元素</param>
        /// <returns>查询结果集合</returns>
        public ResultSet BufferQuery(BufferParam bufferParam, QueryParam queryParam, Highlight bufferSourceHighlight)
        {
            try
            {
                //基本验证
                if (_tcpMap == null || bufferParam == null || queryParam == null)
                {
                    return null;
                }

                // Same as the two-argument overload, except that bufferSourceHighlight is
                // forwarded unchecked to the service.
                ResultSet result = _tcpMap.BufferQuery(bufferParam, queryParam, bufferSourceHighlight);
                this._mapControl.UpdateValidMapUrl(result);
                return result;
            }
            catch (Exception ex) { }
            return null;
        }
               
        /// <summary>
        /// 得到公交换乘方案
        /// </summary>
        /// <param name="ids">网络数据集节点ID数组	(size>=2)</param>
        /// <param name="busSolutionParam">公交网络分析参数:换乘次数,是否最少换乘等</param>
        /// <returns>公交换乘方案</returns>
        public SuperMap.IS.Utility.BusSolutionItem[] GetBusSolution(int[] ids, SuperMap.IS.Utility.BusSolutionParam busSolutionParam)
        {
            try
            {
                // No argument checks: ids and busSolutionParam go straight to the service. Any
                // exception, including one from a null map, yields null.
                return _tcpMap.GetBusSolution(ids, busSolutionParam);
            }
            catch (Exception ex) { }
            return null;
        }
        /// <summary>
        /// 得到公交换乘方案
        /// </summary>
        /// <param name="names">停靠点数据集名称(size>=2)</param>
        /// <param name="busSolutionParam">公交网络分析参数:换乘次数,是否最少换乘等</param>
        /// <returns>公交换乘方案</returns>
        public SuperMap.IS.Utility.BusSolutionItem[] GetBusSolution(string[] names, SuperMap.IS.Utility.BusSolutionParam busSolutionParam)
        {
            try
            {
                // Same as the ID overload but keyed by stop names; failures also return null.
                return _tcpMap.GetBusSolution(names, busSolutionParam);
            }
            catch (Exception ex) { }
            return null;
        }

        /// <summary>
        /// 得到公交换乘方案
        /// </summary>
        /// <param name="startID">公交换乘起点，必须在公交网络数据集的节点上</param>
        /// <param name="endID">公交换乘终点，必须在公交网络数据集的节点上</param>
        /// <param name="transferTimes"> 换乘次数</param>
        /// <param name="most">是否用最多优先的策略，默认最少换乘优先</param>
        /// <param name="expectCount">期望返回的结果数</param>
        /// <returns>公交换乘方案</returns>
        public SuperMap.IS.Utility.BusSolutionItem GetBusSolution(int startID, int endID, int transferTimes, bool most, int expectCount)
        {
            try
            {
                // Builds the parameter from the three scalars. The two IDs are wrapped into a
                // two-element array, so startID 5 and endID 9 become {5, 9}.
                SuperMap.IS.Utility.BusSolutionParam busSolutionParam = new SuperMap.IS.Utility.BusSolutionParam(transferTimes, most, expectCount);

                SuperMap.IS.Utility.BusSolutionItem[] result = _tcpMap.GetBusSolution(new int[] { startID, endID }, busSolutionParam);

                // Only the first solution is returned, even when expectCount asks for more; a null
                // or empty array gives null.
                if (result != null && result.Length > 0)
                {
                    return result[0];
                }
            }
            catch (Exception ex) { }
            return null;
        }

        /// <summary>
        /// 得到公交换乘方案
        /// </summary>
        /// <param name="startName">公交换乘起点名称</param>
        /// <param name="endName">公交换乘终点名称</param>
        /// <param name="transferTimes"> 换乘次数</param>
        /// <param name="most">是否用最多优先的策略，默认最少换乘优先</param>
        /// <param name="expectCount">期望返回的结果数</param>
        /// <returns>公交换乘方案</returns>
        public SuperMap.IS.Utility.BusSolutionItem GetBusSolution(string startName, string endName, int transferTimes, bool most, int expectCount)
        {
            try
            {
                SuperMap.IS.Utility.BusSolutionParam busSolutionParam = new SuperMap.IS.Utility.BusSolutionParam(transferTimes, most, expectCount);

                // Name-based twin of the previous overload: {startName, endName} is sent, and only
                // the first solution, or null, comes back.
                SuperMap.IS.Utility.BusSolutionItem[] result = _tcpMap.GetBusSolution(new string[] { startName, endName }, busSolutionParam);

                if (result != null && result.Length > 0)
                {
                    return result[0];
                }
            }
            catch (Exception ex) { }
            return null;
        }

        /// <summary>
        /// 得到公交换乘方案
        /// </summary>
        /// <param name="points">用于定位途经点的坐标(size>=2)</param>
        /// <param name="tolerance">识别精度</param>
        /// <param name="busSolutionParam">公交网络分析参数:换乘次数,是否最少换乘等</param>
        /// <returns>公交换乘方案</returns>
        public SuperMap.IS.Utility.BusSolutionItem GetBusSolution(SuperMap.IS.Utility.MapCoord[] points, double tolerance, SuperMap.IS.Utility.BusSolutionParam busSolutionParam)
        {
            try
            {
                // Coordinates and tolerance go to the service unchanged. As above, only element 0
                // of the returned array is kept, and an empty array returns null.
                SuperMap.IS.Utility.BusSolutionItem[] result = _tcpMap.GetBusSolution(points, tolerance, busSolutionParam);

                if (result != null && result.Length > 0)
                {
                    return result[0];
                }
            }
            catch (Exception ex) { }
            return null;
        }

        /// <summary>
        /// 根据线路名称模糊查询	线路列表
        /// </summary>
        /// <param name="fuzzyBusLineName">模糊查询字符串</param>
        /// <returns>线路列表</returns>
        public SuperMap.IS.Utility.BusLineItem[] FindBusLine(string fuzzyBusLineName)
        {
            try
            {
                // The service call is FuzzyFindBusLine. Null is returned on any exception, so an
                // error and a null service result look alike.
                return _tcpMap.FuzzyFindBusLine(fuzzyBusLineName);
            }
            catch (Exception ex) { }
            return null;
        }
        /// <summary>
        /// 根据停靠点名称模糊查询停靠点列表
        /// </summary>
        /// <param name="fuzzyStopName">停靠点名称</param>
        /// <returns>停靠点列表</returns>
        public SuperMap.IS.Utility.BusStopItem[] FindBusStop(string fuzzyStopName)
        {
            try
            {
                // Forwards to FuzzyFindStop; exceptions become null.
                return _tcpMap.FuzzyFindStop(fuzzyStopName);
            }
            catch (Exception ex) { }
            return null;
        }
        /// <summary>
        /// 根据停靠点ID得到途经停靠点的线路列表
        /// </summary>
        /// <param name="interchangeID">停靠点SmID</param>
        /// <returns>线路列表</returns>
        public SuperMap.IS.Utility.BusLineItem[] GetBusLineByStop(int interchangeID)
        {
            try
            {
                // The ID overload calls GetBusLinesByStopID and the name overload below calls
                // GetBusLinesByStopName; both return null on error.
                return _tcpMap.GetBusLinesByStopID(interchangeID);
            }
            catch (Exception ex) { }
            return null;
        }
        /// <summary>
        /// 根据停靠点名称得到途经停靠点的线路列表
        /// </summary>
        /// <param name="stopName">停靠点名称</param>
        /// <returns>线路列表</returns>
        public SuperMap.IS.Utility.BusLineItem[] GetBusLineByStop(string stopName)
        {
            try
            {
                return _tcpMap.GetBusLinesByStopName(stopName);
            }
            catch (Exception ex) { }
            return null;
        }
        /// <summary>
        /// 根据线路ID得到途经停靠点列表
        /// </summary>
        /// <param name="buslineID">线路ID</param>
        /// <param name="forward">true表示顺向查询，false表示逆向查询</param>
        /// <returns>有序站点列表</returns>
        public SuperMap.IS.Utility.BusStopItem[] GetBusStopByLine(int buslineID, bool forward)
        {
            try
            {
                // forward picks the direction passed to GetFollowingStops; errors give null.
                return _tcpMap.GetFollowingStops(buslineID, forward);
            }
            catch (Exception ex) { }
            return null;
        }
        /// <summary>
        /// 显示公交换乘方案
        /// </summary>
        /// <param name="routing">换乘线路</param>
        /// <returns>地图显示结果</returns>
        public SuperMap.IS.Utility.MapImage ShowRouting(SuperMap.IS.Utility.BusRoutingItem routing)
        {
            // Delegates with both styles null.
            return ShowRouting(routing, null, null);
        }
        /// <summary>
        /// 显示公交换乘方案
        /// </summary>
        /// <param name="routing">换乘线路</param>
        /// <param name="stopStyle">换乘站样式</param>
        /// <param name="lineStyle">线路样式</param>
        /// <returns>地图显示结果</returns>
        public SuperMap.IS.Utility.MapImage ShowRouting(SuperMap.IS.Utility.BusRoutingItem routing,
            SuperMap.IS.Utility.Style stopStyle, SuperMap.IS.Utility.Style lineStyle)
        {
            try
            {
                // A non-null image sets the control's MapUrl directly, so the routing display
                // replaces the current map. The image is returned in either case, and an exception
                // gives null.
                SuperMap.IS.Utility.MapImage result = _tcpMap.ShowRouting(routing, stopStyle, lineStyle);
                if (result != null)
                {
                    this._mapControl.MapUrl = result.MapUrl;
                }
                return result;
            }
            catch (Exception ex) { }
            return null;
        }

        /// <summary>
        /// 显示公交线路
        /// </summary>
        /// <param name="lineSmID">公交线路SmID</param>
        /// <returns>地图显示结果</returns>
        public SuperMap.IS.Utility.MapImage ShowBusLine(int lineSmID)
        {
            // Delegates with a null line style.
            return ShowBusLine(lineSmID, null);
        }

        /// <summary>
        /// 显示公交线路
        /// </summary>
        /// <param name="lineSmID">公交线路SmID</param>
        /// <param name="lineStyle">线路样式</param>
        /// <returns>地图显示结果</returns>
        public SuperMap.IS.Utility.MapImage ShowBusLine(int lineSmID, SuperMap.IS.Utility.Style lineStyle)
        {
            try
            {
                // Same pattern as ShowRouting: a returned image replaces the control's MapUrl, and
                // errors give null.
                SuperMap.IS.Utility.MapImage result = _tcpMap.ShowBusLine(lineSmID, lineStyle);
                if (result != null)
                {
                    this._mapControl.MapUrl = result.MapUrl;
                }
                return result;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// 高亮站点
        /// </summary>
        /// <param name="stopSmID">站点SmID</param>
        /// <returns>地图显示结果</returns>
        public SuperMap.IS.Utility.MapImage ShowBusStop(int stopSmID)
        {
            // Delegates with a null stop style.
            return ShowBusStop(stopSmID, null);
        }
        /// <summary>
        /// 高亮站点
        /// </summary>
        /// <param name="stopSmID">站点SmID</param>
        /// <param name="stopStyle">站点样式</param>
        /// <returns>地图显示结果</returns>
        public SuperMap.IS.Utility.MapImage ShowBusStop(int stopSmID, SuperMap.IS.Utility.Style stopStyle)
        {
            try
            {
                // Asks the service to highlight one stop and, when an image comes back, points
                // MapUrl at it.
                SuperMap.IS.Utility.MapImage result = _tcpMap.ShowBusStop(stopSmID, stopStyle);
                if (result != null)
                {
                    this._mapControl.MapUrl = result.MapUrl;
                }
                return result;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// 更新节点权值
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="networkParams">网络分析参数 </param>
        /// <param name="nodeID">需更新权值的节点ID</param>
        /// <param name="fromEdgeID">需要更新权值的路段中的弧段ID，通常为在途经该节点的从fromEdgeID更新到toEdgeID</param>
        /// <param name="toEdgeID">需要更新权值的路段中的弧段ID，通常为在途经该节点的从fromEdgeID更新到toEdgeID</param>
        /// <param name="weight">需要更新的权值</param>
        /// <returns>原先的节点权值</returns>
        public double UpdateNodeWeight(string mapName, NetworkParams networkParams
            , int nodeID, int fromEdgeID, int toEdgeID, double weight)
        {
            // No try block and no null check, so service errors and a null map propagate to the
            // caller. The service's return value is passed through unchanged.
            double oldWeight = _tcpMap.UpdateNodeWeight(mapName, networkParams
                , nodeID, fromEdgeID, toEdgeID, weight);

            return oldWeight;
        }

        /// <summary>
        /// 批量更新节点权值
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="networkParams">网络分析参数</param>
        /// <param name="nodeIDs">节点ID数组</param>
        /// <param name="fromEdgeIDs">深度弧段ID数组</param>
        /// <param name="toEdgeIDs">需要起弧段ID数组</param>
        /// <param name="weights">权值数组</param>
        /// <returns>更新前的权值数组</returns>
        public double[] UpdateNodeWeight(string mapName, NetworkParams networkParams
            , int[] nodeIDs, int[] fromEdgeIDs, int[] toEdgeIDs, double[] weights)
        {
            // Batch form: the four arrays are forwarded without any check that their lengths
            // match, and exceptions propagate.
            return _tcpMap.UpdateNodeWeight(mapName, networkParams
                , nodeIDs, fromEdgeIDs, toEdgeIDs, weights);
        }

        /// <summary>
        /// 更新弧段权值
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="networkParams">网络分析参数 </param>
        /// <param name="edgeID">需更新权值的弧段ID</param>
        /// <param name="fromNodeID">需要更新权值的路段中前方节点ID，通常为在途经该弧段的从fromNodeID到toNodeID</param>
        /// <param name="toNodeID">需要更新权值的路段中后方节点ID，通常为在途经该弧段的从fromNodeID到toNodeID</param>
        /// <param name="weight">需要更新的权值</param>
        /// <returns>原先的弧段权值</returns>
        public double UpdateEdgeWeight(string mapName, NetworkParams networkParams
            , int edgeID, int fromNodeID, int toNodeID, double weight)
        {
            // Edge counterpart of the single UpdateNodeWeight. Errors propagate, and the service's
            // value is returned unchanged.
            double oldWeight = _tcpMap.UpdateEdgeWeight(mapName, networkParams
                , edgeID, fromNodeID, toNodeID, weight);

            return oldWeight;
        }

        /// <summary>
        /// 批量更新弧段权值
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="networkParams">网络分析参数</param>
        /// <param name="edgeIDs">弧段ID数组</param>
        /// <param name="fromNodeIDs">前方节点ID</param>
        /// <param name="toNodeIDs">后方节点ID</param>
        /// <param name="weights">权值数组</param>
        /// <returns>更新前的权值数组</returns>
        public double[] UpdateEdgeWeight(string mapName, NetworkParams networkParams
            , int[] edgeIDs, int[] fromNodeIDs, int[] toNodeIDs, double[] weights)
        {
            // Batch edge update; errors propagate in the same way as in the other weight methods.
            return _tcpMap.UpdateEdgeWeight(mapName, networkParams
                , edgeIDs, fromNodeIDs, toNodeIDs, weights);
        }

        #region 空间运算

        /// <summary>
        /// 空间运算
        /// </summary>
        /// <param name="source">原始Geometry</param>
        /// <param name="param">参数Geometry</param>
        /// <param name="operation">操作类型</param>
        /// <returns>运算结果Geometry</returns>
        public SuperMap.IS.Utility.Geometry SpatialOperate(SuperMap.IS.Utility.Geometry source, SuperMap.IS.Utility.Geometry param, SuperMap.IS.Utility.SpatialOperationType operation)
        {
            try
            {
                // Pure pass-through: null means either a null service result or a swallowed
                // exception.
                return _tcpMap.SpatialOperate(source, param, operation);
            }
            catch (Exception ex) { }
            return null;
        }

        #endregion
        #region Overlay

        /// <summary>
        /// 叠加分析
        /// </summary>
        /// <param name="param">叠加分析参数</param>
        /// <returns>叠加分析结果</returns>
        public SuperMap.IS.Utility.OverlayResult OverlayAnalyst(SuperMap.IS.Utility.OverlayParam param)
        {
            try
            {
                // Forwards the overlay parameter unchanged and returns null on any exception.
                return _tcpMap.OverlayAnalyst(param);
            }
            catch (Exception ex) { }
            return null;
        }
        #endregion

        /// <summary>
        /// 根据ID得到公交线路
        /// </summary>
        /// <param name="busLineID">公交线路ID</param>
        /// <returns>公交线路</returns>
        public SuperMap.IS.Utility.BusLineItem GetBusLine(int busLineID)
        {
            try
            {
                // Lookup by ID; any exception, including one from a null map, yields null.
                SuperMap.IS.Utility.BusLineItem result =
                    _tcpMap.GetBusLine(busLineID);
                return result;
            }
            catch (Exception ex) { }
            return null;
        }

        /// <summary>
        /// 根据ID得到停靠点
        /// </summary>
        /// <param name="busStopID">公交停靠点ID</param>
        /// <returns>公交停靠点</returns>
        public SuperMap.IS.Utility.BusStopItem GetBusStop(int busStopID)
        {
            try
            {
                // Stop lookup by ID, with the same null-on-error behaviour as GetBusLine.
                SuperMap.IS.Utility.BusStopItem result =
                    _tcpMap.GetBusStop(busStopID);
                return result;
            }
            catch (Exception ex) { }
            return null;
        }



        /// <summary>
        /// 修改线路优先级
        /// </summary>
        /// <param name="buslineSmID">公交线路SmID</param>
        /// <param name="priority">优先级</param>
        /// <returns>是否修改成功</returns>
        public bool UpdateBusLinePriority(int buslineSmID, int priority)
        {
            try
            {
                // false covers both a rejected update and any exception, so callers cannot tell
                // the two apart.
                return _tcpMap.UpdateBusLinePriority(buslineSmID, priority);
            }
            catch { }
            return false;
        }

        /// <summary>
        /// 批量修改线路优先级
        /// </summary>
        /// <param name="buslineSmIDs">公交线路SmID集合</param>
        /// <param name="priority">优先级</param>
        /// <returns>是否修改成功</returns>
        public bool UpdateBusLinesPriority(int[] buslineSmIDs, int priority)
        {
            try
            {
                // Applies one priority to every ID in the batch; false is also returned on
                // exception.
                return _tcpMap.UpdateBusLinesPriority(buslineSmIDs, priority);
            }
            catch { }
            return false;
        }

        #region 网络分析

        /// <summary>
        /// 根据输入点坐标和权值生成服务范围
        /// </summary>
        /// <param name="centerPoints">中心点 </param>
        /// <param name="serviceRanges">服务权值 </param>
        /// <param name="isFromSite">邻近站点是否为起始站点: true为起始站点,false为终止站点</param>
        /// <param name="notOverlap">生成不同权值的服务范围（多区）时，各服务范围之间是否允许重叠：True不允许，false允许</param>
        /// <param name="resultRouteName">服务范围内网络最佳路径的本地结果数据集名称</param>
        /// <param name="serviceAreaName">服务范围本地结果数据集名称</param>
        /// <param name="networkParams">网络分析参数</param>
        /// <returns>运行成功与否</returns>
        public bool ServiceArea(SuperMap.IS.Utility.MapCoord[] centerPoints,
            double[] serviceRanges, bool isFromSite,
            bool notOverlap, string resultRouteName, string serviceAreaName,
            SuperMap.IS.Utility.NetworkParams networkParams)
        {
            try
            {
                // The return value is only the service's success flag, and an exception also gives
                // false. Any output goes to the datasets named by the two name arguments.
                return _tcpMap.ServiceArea(centerPoints, serviceRanges, isFromSite, notOverlap,
                    resultRouteName, serviceAreaName, networkParams);
            }
            catch (Exception ex) { }
            return false;
        }

        /// <summary>
        /// 根据输入点坐标和权值生成服务范围
        /// </summary>
        /// <param name="centerIDs">中心点Id </param>
        /// <param name="serviceRanges">服务权值 </param>
        /// <param name="isFromSite">邻近站点是否为起始站点: true为起始站点,false为终止站点</param>
        /// <param name="notOverlap">生成不同权值的服务范围（多区）时，各服务范围之间是否允许重叠：True不允许，false允许</param>
        /// <param name="resultRouteName">服务范围内网络最佳路径的本地结果数据集名称</param>
        /// <param name="serviceAreaName">服务范围本地结果数据集名称</param>
        /// <param name="networkParams">网络分析参数</param>
        /// <returns>运行成功与否</returns>
        public bool ServiceArea(int[] centerIDs,
            double[] serviceRanges, bool isFromSite,
            bool notOverlap, string resultRouteName, string serviceAreaName,
            SuperMap.IS.Utility.NetworkParams networkParams)
        {
            try
            {
                // ID-based overload; otherwise identical, including false on exception.
                return _tcpMap.ServiceArea(centerIDs, serviceRanges, isFromSite, notOverlap,
                    resultRouteName, serviceAreaName, networkParams);
            }
            catch (Exception ex) { }
            return false;
        }

        #endregion

        /// <summary>
        /// 上游追踪
        /// </summary>
        /// <param name="streamParam">流向分析参数</param>
        /// <returns>上游追踪的结果</returns>
        public SuperMap.IS.Utility.StreamResult UpStream(SuperMap.IS.Utility.StreamParam streamParam)
        {
            try
            {
                // Forwards StreamParam unchanged; null on error.
                return _tcpMap.UpStream(streamParam);
            }
            catch (Exception ex) { }
            return null;
        }

        /// <summary>
        /// 下游追踪
        /// </summary>
        /// <param name="streamParam">流向分析参数</param>
        /// <returns> 下游追踪的结果</returns>
        public SuperMap.IS.Utility.StreamResult DownStream(SuperMap.IS.Utility.StreamParam streamParam)
        {
            try
            {
                // Downstream counterpart of UpStream with the same null-on-error handling.
                return _tcpMap.DownStream(streamParam);
            }
            catch (Exception ex) { }
            return null;
        }

        /// <summary>
        /// 根据事件表生成线对象
        /// </summary>
        /// <param name="param">根据事件表生成线对象分析参数</param>
        /// <returns>生成线对象ID</returns>
        public string GenerateGeometryByEventTable(SuperMap.IS.Utility.GenerateGeometryByEventTableParam param)
        {
            try
            {
                // Returns the service's string result, or null on error.
                return _tcpMap.GenerateGeometryByEventTable(param);
            }
            catch (Exception ex) { }
            return null;
        }

        #region 资源分配

        /// <summary>
        /// 资源分配
        /// </summary>
        /// <param name="allocateParam">资源分配参数</param>
        /// <returns>资源分配分析结果</returns>
        public SuperMap.IS.Utility.AllocateResult Allocate(SuperMap.IS.Utility.AllocateParam allocateParam)
        {
            try
            {
                // Forwards allocateParam unchanged; null on error.
                return _tcpMap.Allocate(allocateParam);
            }
            catch (Exception ex) { }
            return null;
        }

        /// <summary>
        /// 最佳设施查询
        /// </summary>
        /// <param name="locationsAllocateParam">位置选择参数</param>
        /// <returns>最佳设施查询的结果</returns>
        public SuperMap.IS.Utility.LocationsAllocateResult LocationsAllocate(SuperMap.IS.Utility.LocationsAllocateParam locationsAllocateParam)
        {
            try
            {
                // Forwards locationsAllocateParam unchanged; null on error.
                return _tcpMap.LocationsAllocate(locationsAllocateParam);
            }
            catch (Exception ex) { }
            return null;
        }

        /// <summary>
        /// 物流分析
        /// </summary>
        /// <param name="centerIDs">物流中心点Id集合</param>
        /// <param name="targetIDs">目标点Id集合</param>
        /// <param name="totalMinCost">true为总和最小法，false为平均最小法</param>
        /// <param name="routeParam">最佳路径分析参数</param>
        /// <returns>物流分析服务</returns>
        public SuperMap.IS.Utility.LogisticsResult Logistics(int[] centerIDs, int[] targetIDs, bool totalMinCost, SuperMap.IS.Utility.RouteParam routeParam)
        {
            try
            {
                // Unlike FindPath, a null result is checked before MapResult is read. The map is
                // replaced only when a map image exists and IsHighlight accepts
                // routeParam.Highlight.
                SuperMap.IS.Utility.LogisticsResult result = _tcpMap.Logistics(centerIDs, targetIDs, totalMinCost, routeParam);
                if (result != null && result.MapResult != null
                    && WebControlUtility.IsHighlight(routeParam.Highlight))
                {
                    this._mapControl.MapUrl = result.MapResult.MapUrl;
                }

                return result;
            }
            catch (Exception ex) { }
            return null;
        }

        /// <summary>
        ///  物流分析
        /// </summary>
        /// <param name="centerPoints">物流中心点坐标集合</param>
        /// <param name="targetPoints">目标点坐标集合</param>
        /// <param name="totalMinCost">true为总和最小法，false为平均最小法</param>
        /// <param name="routeParam">最佳路径分析参数</param>
        /// <returns>物流分析服务</returns>
        public SuperMap.IS.Utility.LogisticsResult Logistics(SuperMap.IS.Utility.MapCoord[] centerPoints, SuperMap.IS.Utility.MapCoord[] targetPoints, bool totalMinCost, SuperMap.IS.Utility.RouteParam routeParam)
        {
            try
            {
                // Coordinate overload with the same null checks and the same conditional MapUrl
                // update.
                SuperMap.IS.Utility.LogisticsResult result = _tcpMap.Logistics(centerPoints, targetPoints, totalMinCost, routeParam);
                if (result != null && result.MapResult != null
                    && WebControlUtility.IsHighlight(routeParam.Highlight))
                {
                    this._mapControl.MapUrl = result.MapResult.MapUrl;
                }
                return result;
            }
            catch (Exception ex) { }
            return null;
        }
        #endregion
    }
}
