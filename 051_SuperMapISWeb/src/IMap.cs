using System;
using System.Collections;
using SuperMap.IS.Utility;

namespace SuperMap.IS.Web
{
    /// <summary>
    /// 地图 Web 服务接口。
    /// </summary>
    public interface IMap
    {
        #region Properties
        /// <summary>
        /// Session 容器。
        /// </summary>
        IDictionary SessionContainer {get;set;}
        /// <summary>
        /// Session Key。
        /// </summary>
        string SessionKey { get; set; }
        /// <summary>
        /// 记录地图操作历史的长度。
        /// </summary>
        int HistoryLength {get;set;}
        /// <summary>
        /// 指示是否自动保存地图操作历史。
        /// </summary>
        bool AutoSaveHistory {get;set;}
        #endregion
        #region Methods
        #region 图像生成
        /// <summary>
        /// 保存当前地图参数到历史参数列表。
        /// </summary>
        void SaveStatusToHistory();
        /// <summary>
        /// 获取已配置的地图名称列表。
        /// </summary>
        string[] GetMapNames();
        /// <summary>
        /// 以会话保持模式获取当前地图参数。
        /// </summary>
        MapParam GetCurrentMapParam();
        /// <summary>
        /// 以会话保持模式获取当前地图图像预定义信息。
        /// </summary>
        MapImage GetCurrentMapImage();
        /// <summary>
        /// 以会话保持模式设置当前分析地图参数。
        /// </summary>
        /// <param name="mapParam">指定的地图参数。</param>
        void SetCurrentMapParam(MapParam mapParam);
        /// <summary>
        /// 以会话保持模式获取上一个地图参数。
        /// </summary>
        MapParam GetLastMapParam(string mapName);
        /// <summary>
        /// 获取地图图像。
        /// </summary>
        /// <param name="mapParam">地图参数类。</param>
        MapImage GetMapImage(MapParam mapParam);
        /// <summary>
        /// 获取地图图像。
        /// </summary>
        /// <param name="mapParam">地图参数类。</param>
        /// <param name="imageDpi">计算地图输出图片的分辨率。</param>
        MapImage GetMapImage(MapParam mapParam, int imageDpi);
        /// <summary>
        /// 如果地图参数对应的地图图像已算好，就直接读取并返回该图像，否则返回为空。
        /// </summary>
        /// <param name="mapParam">地图参数类。</param>
        MapImage GetCachedMapImage(MapParam mapParam);
        /// <summary>
        /// 判断对应的地图参数的图片是否已经缓存。
        /// </summary>
        /// <param name="mapParam">地图参数类。</param>
        bool CheckCachedMapImage(MapParam mapParam);
        /// <summary>
        /// 自定义调用。
        /// </summary>
        /// <param name="mapParam">地图参数类。</param>
        /// <param name="addToHistory">是否添加到历史记录。</param>
        /// <param name="saveMapStatus">是否保存地图状态。</param>
        MapImage CustomInvoke(MapParam mapParam, bool addToHistory, bool saveMapStatus);
        /// <summary>
        /// 自定义调用。
        /// </summary>
        /// <param name="customParam">自定义参数类。</param>
        /// <param name="addToHistory">是否添加到历史记录。</param>
        /// <param name="saveMapStatus">是否保存地图状态。</param>
        CustomResult CustomInvoke(CustomParam customParam, bool addToHistory, bool saveMapStatus);
        /// <summary>
        /// 获取图例。
        /// </summary>
        /// <param name="mapParam">地图参数类。</param>
        /// <param name="isNeedTitle">是否需要标题。</param>
        /// <param name="bgColorValue">背景颜色值。</param>
        /// <param name="foreColorValue">前景颜色值。</param>
        string GetLegend(MapParam mapParam, bool isNeedTitle, int bgColorValue, int foreColorValue);
        /// <summary>
        /// 获取图例。
        /// </summary>
        /// <param name="mapParam">地图参数类。</param>
        /// <param name="isNeedTitle">是否需要标题。</param>
        /// <param name="bgColorValue">背景颜色值。</param>
        /// <param name="foreColorValue">前景颜色值。</param>
        /// <param name="picWidth">图片宽度。</param>
        string GetLegend(MapParam mapParam, bool isNeedTitle, int bgColorValue, int foreColorValue, int picWidth);
        #endregion
        #region 地图编辑
        /// <summary>
        /// 根据锁定加锁（锁定图层，使被锁图层不能编辑）
        /// </summary>
        /// <param name="mapName">地图名称。</param>
        /// <param name="layerName">设置图层名称。</param>
        /// <param name="clientID">设置锁定ID</param>
        string LockLayer(string mapName, string layerName, string clientID);
        /// <summary>
        /// 解锁图层（解除指定锁定ID对样式的锁定）
        /// </summary>
        /// <param name="mapName">地图名称。</param>
        /// <param name="layerName">指定被锁图层名称。</param>
        /// <param name="userID">指定编辑用户</param>
        bool UnlockLayer(string mapName, string layerName, string userID);
        /// <summary>
        ///更新返回的对象（主要用于可视化客户端，按用户操作，生成对象数据集）
        /// </summary>
        /// <param name="mapName">地图名称。</param>
        /// <param name="layerName">地图图层名。</param>
        /// <param name="targetEntities">目标实体元数据</param>
        /// <param name="userID">用户ID</param>
        EditResult UpdateEntity(string mapName, string layerName, Entity[] targetEntities, string userID);
        /// <summary>
        /// 删除数据集中的对象
        /// </summary>
        /// <param name="mapName">地图名称。</param>
        /// <param name="layerName">地图图层名。</param>
        /// <param name="IDs">要删除的对象ID数组</param>
        /// <param name="userID">用户ID</param>
        EditResult DeleteEntity(string mapName, string layerName, int[] IDs, string userID);
        /// <summary>
        ///添加返回的对象
        /// </summary>
        /// <param name="mapName">地图名称。</param>
        /// <param name="layerName">地图图层名。</param>
        /// <param name="targetEntities">要添加的实体元数据</param>
        /// <param name="userID">用户ID</param>
        EditResult AddEntity(string mapName, string layerName, Entity[] targetEntities, string userID);

        #endregion
        #region 地理分析
        /// <summary>
        /// 缓冲区分析。
        /// </summary>
        /// <param name="bufferParam">intersectScale用于作缓冲区分析的图层。</param>
        /// <param name="queryParam">用于查询分析结果的参数信息。</param>
        [Obsolete("Please use BufferQuery(Geometry[] geometries,BufferQueryParam bufferQueryParam) instand")]
        ResultSet BufferQuery(BufferParam bufferParam, QueryParam queryParam);

        /// <summary>
        /// 缓冲区设置高亮显示分析。
        /// </summary>
        /// <param name="bufferParam">intersectScale用于作缓冲区分析的图层。</param>
        /// <param name="queryParam">用于查询分析结果的参数信息。</param>
        /// <param name="bufferSourceHighlight">是否将查询的记录集高亮显示。</param>
        [Obsolete("Please use BufferQuery(Geometry[] geometries,BufferQueryParam bufferQueryParam) instand")]
        ResultSet BufferQuery(BufferParam bufferParam, QueryParam queryParam, Highlight bufferSourceHighlight);
        /// <summary>
        /// 缓冲区分析。
        /// </summary>
        /// <param name="geometries">待分析几何体数组</param>
        /// <param name="bufferQueryParam">缓冲区检索参数类</param>
        BufferQueryResult BufferQuery(Geometry[] geometries, BufferQueryParam bufferQueryParam);

        /// <summary>
        /// 缓冲区分析。
        /// </summary>
        /// <param name="layer">对查询图层进行缓冲区分析</param>
        /// <param name="bufferQueryParam">缓冲区检索参数类</param>
        BufferQueryResult BufferQuery(QueryLayer layer, BufferQueryParam bufferQueryParam);

        /// <summary>
        /// 分析求最佳路由
        /// </summary>
        /// <param name="keyPoints">点坐标数组。</param>
        /// <param name="routeParam">最佳路径分析参数。</param>
        RouteResult FindPath(MapCoord[] keyPoints, RouteParam routeParam);

        /// <summary>
        /// 分析求最佳路由.
        /// </summary>
        /// <param name="keyPoints">像素点坐标数组。</param>
        /// <param name="routeParam">最佳路径分析参数。</param>
        RouteResult FindPath(PixelCoord[] keyPoints, RouteParam routeParam);

        /// <summary>
        /// 分析求最佳路由.
        /// </summary>
        /// <param name="keyIDs">关键点ID数组。</param>
        /// <param name="routeParam">最佳路径分析参数。</param>
        RouteResult FindPath(int[] keyIDs, RouteParam routeParam);

        /// <summary>
        /// 布尔运算。
        /// </summary>
        /// <param name="source">源空间数据对象。</param>
        /// <param name="param">用于做布尔运算的数据对象。</param>
        /// <param name="operation">布尔运算类型。</param>
        Geometry SpatialOperate(Geometry source, Geometry param, SpatialOperationType operation);

        /// <summary>
        /// 叠加分析。
        /// </summary>
        /// <param name="param">叠加分析参数。</param>
        OverlayResult OverlayAnalyst(OverlayParam param);

        /// <summary>
        /// 生成资料地图。
        /// </summary>
        /// <param name="mapName">地图名称。</param>
        /// <param name="resourceParam">生成资料地图参数。</param>
        string GetResource(string mapName, ResourceParam resourceParam);

        /// <summary>
        /// 获取跟踪图层图象
        /// </summary>
        string GetTrackingLayerImage();
        #endregion
        #region 公共交通图
        /// <summary>
        /// 模糊搜索某个站点。
        /// </summary>
        /// <param name="fuzzyStopName">站点的名称的关键字。</param>
        BusStopItem[] FuzzyFindStop(string fuzzyStopName);
        /// <summary>
        /// 模糊搜索路線。
        /// </summary>
        /// <param name="fuzzyBusLineName">路线名称关键字。</param>
        BusLineItem[] FuzzyFindBusLine(string fuzzyBusLineName);
        /// <summary>
        /// 获取目标站的相邻站。
        /// </summary>
        /// <param name="buslineID">当前路线ID。</param>
        /// <param name="bForward">方向，True：上行方向，false：下行方向。</param>
        BusStopItem[] GetFollowingStops(int buslineID, bool bForward);

        /// <summary>
        /// 通过一个站点找到所有经过该站点的路线。
        /// </summary>
        /// <param name="interchangeID">站点的ID。</param>
        BusLineItem[] GetBusLinesByStopID(int interchangeID);
        /// <summary>
        /// 通过一个站点找到所有经过该站点的路线。
        /// </summary>
        /// <param name="stopName">站点名称。</param>
        BusLineItem[] GetBusLinesByStopName(string stopName);
        /// <summary>
        /// 据输入的路线ID和强制上下行返回一条最佳乘车线路。
        /// </summary>
        /// <param name="ids">输入的路线ID数组。</param>
        /// <param name="busSolutionParam">公交换乘方案生成参数类。</param>
        BusSolutionItem[] GetBusSolution(int[] ids, BusSolutionParam busSolutionParam);
        /// <summary>
        /// 据输入的路线名称ID和强制上下行返回一条最佳乘车线路。
        /// </summary>
        /// <param name="names">输入的路线名称数组。</param>
        /// <param name="busSolutionParam">公交转乘方案生成参数类。</param>
        BusSolutionItem[] GetBusSolution(string[] names, BusSolutionParam busSolutionParam);
        /// <summary>
        /// 据输入的点坐标、容限、路线ID数组和强制上下行返回一条最佳乘车线路。
        /// </summary>
        /// <param name="points">当前主地图视图中的地理坐标点数组。</param>
        /// <param name="tolerance">当前主地图视图中的地理距离量算容限。</param>
        /// <param name="busSolutionParam">公交转乘方案生成参数类。</param>
        BusSolutionItem[] GetBusSolution(MapCoord[] points, double tolerance, BusSolutionParam busSolutionParam);
        #endregion
        #region 最近设施查找
        /// <summary>
        /// 最近设施查找。
        /// </summary>
        /// <param name="eventPoint">事件坐标。</param>
        /// <param name="proximityParam">最近设施点查找参数类。</param>
        ProximityResult ClosestFacility(MapCoord eventPoint, ProximityParam proximityParam);
        #endregion
        #region 距离量算
        /// <summary>
        /// 距离量算。
        /// </summary>
        /// <param name="mapCoords">当前主地图视图中的地理坐标点数组。</param>
        MeasureResult MeasureDistance(MapCoord[] mapCoords);
        /// <summary>
        /// 距离量算。
        /// </summary>
        /// <param name="pixelCoords">当前主地图视图中的屏幕坐标点数组。</param>
        MeasureResult MeasureDistance(PixelCoord[] pixelCoords);
        /// <summary>
        /// 距离量算。
        /// </summary>
        /// <param name="mapCoords">当前主地图视图中的地理坐标点数组。</param>
        /// <param name="isHighlight">指定是否高亮显示查询到的图形。</param>
        [Obsolete("Please use MeasureDistance(MapCoord[] mapCoords,Highlight highlight) instand")]
        MeasureResult MeasureDistance(MapCoord[] mapCoords, bool isHighlight);
        /// <summary>
        /// 距离量算。
        /// </summary>
        /// <param name="mapCoords">当前主地图视图中的地理坐标点数组。</param>
        /// <param name="highlight">高亮显示设置。</param>
        MeasureResult MeasureDistance(MapCoord[] mapCoords, Highlight highlight);
        /// <summary>
        /// 距离量算。
        /// </summary>
        /// <param name="pixelCoords">当前主地图视图中的屏幕坐标点数组。</param>
        /// <param name="isHighlight">指定是否高亮显示查询到的图形。</param>
        [Obsolete("Please use MeasureDistance(PixelCoord[] pixelCoords,Highlight highlight) instand")]
        MeasureResult MeasureDistance(PixelCoord[] pixelCoords, bool isHighlight);
        /// <summary>
        /// 距离量算。
        /// </summary>
        /// <param name="pixelCoords">当前主地图视图中的屏幕坐标点数组。</param>
        /// <param name="highlight">高亮显示设置。</param>
        MeasureResult MeasureDistance(PixelCoord[] pixelCoords, Highlight highlight);
        #endregion
        #region 大地测量
        /// <summary>
        /// 计算面积。
        /// </summary>
        /// <param name="mapCoords">当前主地图视图中的地理坐标点数组。</param>
        MeasureResult MeasureArea(MapCoord[] mapCoords);
        /// <summary>
        /// 计算面积。
        /// </summary>
        /// <param name="pixelCoords">当前主地图视图中的屏幕坐标点数组。</param>
        MeasureResult MeasureArea(PixelCoord[] pixelCoords);
        /// <summary>
        /// 计算面积。
        /// </summary>
        /// <param name="mapCoords">当前主地图视图中的地理坐标点数组。</param>
        /// <param name="isHighlight">指定是否高亮显示查询到的图形。</param>
        [Obsolete("Please use MeasureArea(MapCoord[] mapCoords,Highlight highlight) instand")]
        MeasureResult MeasureArea(MapCoord[] mapCoords, bool isHighlight);
        /// <summary>
        /// 计算面积。
        /// </summary>
        /// <param name="mapCoords">当前主地图视图中的地理坐标点数组。</param>
        /// <param name="highlight">高亮显示设置。</param>
        MeasureResult MeasureArea(MapCoord[] mapCoords, Highlight highlight);
        /// <summary>
        /// 计算面积。
        /// </summary>
        /// <param name="pixelCoords">当前主地图视图中的屏幕坐标点数组。</param>
        /// <param name="isHighlight">指定是否高亮显示查询到的图形。</param>
        [Obsolete("Please use MeasureArea(PixelCoord[] pixelCoords,Highlight highlight) instand")]
        MeasureResult MeasureArea(PixelCoord[] pixelCoords, bool isHighlight);
        /// <summary>
        /// 计算面积。
        /// </summary>
        /// <param name="pixelCoords">当前主地图视图中的屏幕坐标点数组。</param>
        /// <param name="highlight">高亮显示设置。</param>
        MeasureResult MeasureArea(PixelCoord[] pixelCoords, Highlight highlight);

        /// <summary>
        /// 三维地表量算
        /// </summary>
        /// <param name="surfaceAreaParam">三维地表量算参数</param>
        SurfaceAreaResult SurfaceArea(SurfaceAreaParam surfaceAreaParam);

        /// <summary>
        /// 三维地表长度量算
        /// </summary>
        /// <param name="surfaceLengthParam">三维地表长度量算参数</param>
        SurfaceLengthResult SurfaceLength(SurfaceLengthParam surfaceLengthParam);
        #endregion
        #region 数据查询
        /// <summary>
        /// 清除系统的缓存图片。
        /// </summary>
        /// <returns>当成功清除所有的缓存图片时，则返回 true；否则返回 false。</returns>
        bool ClearCache();

        /// <summary>
        /// 清除指定地图的缓存图片。
        /// </summary>
        /// <param name="mapName">地图名。</param>
        /// <returns>当成功清除所有的缓存图片时，则返回 true；否则返回 false。</returns>
        bool ClearCache(string mapName);

        /// <summary>
        /// 根据指定范围清除指定地图的缓存图片。
        /// </summary>
        /// <param name="mapName">地图名。</param>
        /// <param name="clearBounds">Bounds范围。</param>
        /// <returns>当成功清除所有的缓存图片时，则返回 true；否则返回 false。</returns>
        bool ClearCache(string mapName, MapRect clearBounds);

        /// <summary>
        /// 获取默认地图。
        /// </summary>
        MapImage GetDefaultMapImage();

        /// <summary>
        /// 获取默认地图。
        /// </summary>
        /// <param name="mapName">地图名。</param>
        /// <param name="mapWidth">地图宽度。</param>
        /// <param name="mapHeight">地图高度。</param>
        MapImage GetDefaultMapImage(string mapName, int mapWidth, int mapHeight);

        /// <summary>
        /// 根据指定的图层名打开并依次读取指定ID的记录信息。
        /// </summary>
        /// <param name="mapName">地图名。</param>
        /// <param name="layerName">查询或操作的图层名。</param>
        /// <param name="id">指定的记录ID。</param>
        Entity GetEntity(string mapName, string layerName, int id);

        /// <summary>
        /// 根据指定的图层名打开并依次读取指定ID数组的记录信息。
        /// </summary>
        /// <param name="mapName">地图名。</param>
        /// <param name="layerName">查询或操作的图层名。</param>
        /// <param name="ids">指定的记录ID数组。</param>
        Entity[] GetEntities(string mapName, string layerName, int[] ids);

        /// <summary>
        /// 根据指定的图层名打开并依次读取指定限制查询条件的记录信息。
        /// </summary>
        /// <param name="mapName">地图名。</param>
        /// <param name="layerName">查询或操作的图层名。</param>
        /// <param name="condition">查询或操作的条件。</param>
        Entity[] GetEntities(string mapName, string layerName, string condition);
        /// <summary>
        /// 查找记录。
        /// </summary>
        /// <param name="queryParam">用于查询分析结果的参数信息。</param>
        ResultSet Find(QueryParam queryParam);
        /// <summary>
        /// 当点击状态为“ClickToSearchPoint”或“MouseOverToSearchPoint”时，查找(xPixel,yPixel)像元值附近指定公差像素的矢量地物。
        /// </summary>
        /// <param name="pixelCoord">PixelCoord对象，表示鼠标点击或鼠标移动的像素坐标。格式为“x,y”，由用户来合成此参数，以逗号分割x与y，x、y表示在地图浏览视图中的坐标。</param>
        /// <param name="tolerance">表示范围像素的公差值。</param>
        /// <param name="queryParam">用于查询分析结果的参数信息。</param>
        [Obsolete("Please use FindNearest(PixelCoord pixelCoord,int pixelTolerance,QueryParam queryParam) instand")]
        ResultSet FindNearest(PixelCoord pixelCoord, double tolerance, QueryParam queryParam);

        /// <summary>
        /// 当点击状态为“ClickToSearchPoint”或“MouseOverToSearchPoint”时，查找(pixelCoord)像元值附近指定公差像素的矢量地物。
        /// </summary>
        /// <param name="pixelCoord">PixelCoord对象，表示鼠标点击或鼠标移动的像素坐标。格式为“x,y”，由用户来合成此参数，以逗号分割x与y，x、y表示在地图浏览视图中的坐标。</param>
        /// <param name="pixelTolerance">表示范围像素的公差值。</param>
        /// <param name="queryParam">用于查询分析结果的参数信息。</param>
        ResultSet FindNearest(PixelCoord pixelCoord, int pixelTolerance, QueryParam queryParam);

        /// <summary>
        /// 当点击状态为“ClickToSearchPoint”或“MouseOverToSearchPoint”时，查找(pixelCoord)像元值附近指定公差像素的矢量地物，并返回最近的地物的Bounds
        /// </summary>
        /// <param name="pixelCoord">PixelCoord对象，表示鼠标点击或鼠标移动的像素坐标。格式为“x,y”，由用户来合成此参数，以逗号分割x与y，x、y表示在地图浏览视图中的坐标。</param>
        /// <param name="pixelTolerance">表示范围像素的公差值。</param>
        /// <param name="queryParam">用于查询分析结果的参数信息。</param>
        ResultSet FindNearestWithBounds(PixelCoord pixelCoord, int pixelTolerance, QueryParam queryParam);

        /// <summary>
        /// 该方法用于当点击状态为“ClickToSearchPoint”或“MouseOverToSearchPoint”时返回最近的矢量地物，
        /// 无xPixel,yPixel参数，故不用做公差检查。
        /// </summary>
        /// <param name="mapCoord">MapCoord对象，表示搜索点的地图坐标。格式为“x,y”，由用户来合成此参数，以逗号分割x与y，x、y表示在地图浏览视图中的坐标。</param>
        /// <param name="maxDistance">最大查询距离。</param>
        /// <param name="queryParam">用于查询分析结果的参数信息。</param>
        ResultSet FindNearest(MapCoord mapCoord, double maxDistance, QueryParam queryParam);
        /// <summary>
        /// 该方法用于当点击状态为“ClickToSearchPoint”或“MouseOverToSearchPoint”时返回最近的矢量地物，
        /// 无xPixel,yPixel参数，故不用做公差检查。
        /// </summary>
        /// <param name="mapCoord">MapCoord对象，表示搜索点的地图坐标。格式为“x,y”，由用户来合成此参数，以逗号分割x与y，x、y表示在地图浏览视图中的坐标。</param>
        /// <param name="maxDistance">最大查询距离。</param>
        /// <param name="queryParam">用于查询分析结果的参数信息。</param>
        ResultSet FindNearestWithBounds(MapCoord mapCoord, double maxDistance, QueryParam queryParam);
        /// <summary>
        /// 使用数据库的SQL功能，查找有关记录。
        /// </summary>
        /// <param name="queryParam">用于查询分析结果的参数信息。</param>
        ResultSet QueryBySql(QueryParam queryParam);

        /// <summary>
        /// 按线查询。
        /// </summary>
        /// <param name="mapCoords">构成查询线的地理坐标点数组。</param>
        /// <param name="queryParam">用于查询分析结果的参数信息。</param>
        /// <param name="mode">空间查询模式。</param>
        ResultSet QueryByLine(MapCoord[] mapCoords, QueryParam queryParam, SpatialQueryMode mode);

        /// <summary>
        /// 按点查询。
        /// </summary>
        /// <param name="mapCoord">用于查询的地图坐标对象。</param>
        /// <param name="tolerance">查询容限。</param>
        /// <param name="queryParam">用于查询分析结果的参数信息。</param>
        ResultSet QueryByPoint(MapCoord mapCoord, double tolerance, QueryParam queryParam);

        /// <summary>
        /// 按多边形查询。
        /// </summary>
        /// <param name="mapCoords">构成查询多边形的地理坐标点数组。</param>
        /// <param name="queryParam">用于查询分析结果的参数信息。</param>
        /// <param name="mode">空间查询模式。</param>
        ResultSet QueryByPolygon(MapCoord[] mapCoords, QueryParam queryParam, SpatialQueryMode mode);

        /// <summary>
        /// 按矩形范围查询。
        /// </summary>
        /// <param name="mapRect">查询的地图范围。</param>
        /// <param name="queryParam">用于查询分析结果的参数信息。</param>
        ResultSet QueryByRect(MapRect mapRect, QueryParam queryParam);

        /// <summary>
        /// 按矩形范围查询。
        /// </summary>
        /// <param name="mapRect">查询的地图范围。</param>
        /// <param name="queryParam">用于查询分析结果的参数信息。</param>
        /// <param name="mode">空间查询模式。</param>
        ResultSet QueryByRect(MapRect mapRect, QueryParam queryParam, SpatialQueryMode mode);

        /// <summary>
        /// 按几何对象查询。
        /// </summary>
        /// <param name="geometry">用于查询的几何对象。</param>
        /// <param name="queryParam">用于查询分析结果的参数信息。</param>
        /// <param name="mode">空间查询模式。</param>
        ResultSet QueryByGeometry(Geometry geometry, QueryParam queryParam, SpatialQueryMode mode);

        /// <summary>
        /// 在xPixel和yPixel像素差值范围内，查找包含xPixel和yPixel坐标对应位置的地物。
        /// 地物与经纬度坐标(centerX,centerY)的距离小于pixelDistance像素值的地物被查找到。
        /// </summary>
        /// <param name="queryPoint">用于查询的像素坐标对象。</param>
        /// <param name="pixelDistance">用于查询的像素距离。</param>
        /// <param name="queryParam">用于查询分析结果的参数信息。</param>
        ResultSet QueryByDistance(PixelCoord queryPoint, int pixelDistance, QueryParam queryParam);

        /// <summary>
        /// 在指定的经纬度范围内，查找包含指定经纬度的记录。
        /// 地物与经纬度坐标(X,Y)的距离小于mapDistance像素值的地物被查找到。
        /// </summary>
        /// <param name="queryPoint">用于查询的地图坐标对象。</param>
        /// <param name="mapDistance">用于查询的地图距离。</param>
        /// <param name="queryParam">用于查询分析结果的参数信息。</param>
        ResultSet QueryByDistance(MapCoord queryPoint, double mapDistance, QueryParam queryParam);

        /// <summary>
        /// 关闭数据源，所有关联的记录集都将在调用后只读，逻辑打开的线程一个也不关闭。
        /// </summary>
        /// <param name="alias">数据源别名。</param>
        bool CloseDatasource(string alias);

        /// <summary>
        /// 连接数据源
        /// </summary>
        bool ConnectDatasources();

        /// <summary>
        /// 使数据源和图层失效
        /// </summary>
        bool RefreshDatasource();

        /// <summary>
        /// 按照指定的DatasourceConnectionInfo连接数据源
        /// </summary>
        /// <param name="datasourceParam">数据源连接参数。</param>
        bool OpenDatasource(DatasourceParam datasourceParam);
        #endregion
        #region 地图操作
        /// <summary>
        /// 清除地图点特效。
        /// </summary>
        MapImage ClearHighlight();
        /// <summary>
        /// 获取总览图。
        /// </summary>
        /// <param name="overview">总览图参数类。</param>
        Overview GetOverview(Overview overview);
        /// <summary>
        /// 平移。
        /// </summary>
        /// <param name="offsetX">水平向右的偏移量（像素）。</param>
        /// <param name="offsetY">垂直向上的偏移量（像素）。</param>
        MapImage Pan(double offsetX, double offsetY);
        /// <summary>
        /// 按像素平移。
        /// </summary>
        /// <param name="offsetX">水平向右的偏移量（像素）。</param>
        /// <param name="offsetY">垂直向上的偏移量（像素）。</param>
        MapImage PanByPixel(int offsetX, int offsetY);
        /// <summary>
        ///缩小显示。
        /// </summary>
        /// <param name="ratio">基于当前视图，缩小后的倍数。</param>
        MapImage Zoom(double ratio);

        /// <summary>
        /// 缩小至指定地物。
        /// </summary>
        /// <param name="pixelRect">设定的窗口的范围,即屏幕坐标对象。</param>
        MapImage ZoomOut(PixelRect pixelRect);

        /// <summary>
        /// 缩小至指定地物。
        /// </summary>
        /// <param name="mapRect">设定的窗口的范围,即经纬度坐标对象。</param>
        MapImage ZoomOut(MapRect mapRect);

        /// <summary>
        /// 放大显示。
        /// </summary>
        /// <param name="pixelRect">设定的窗口的范围,即屏幕坐标对象。</param>
        MapImage ZoomIn(PixelRect pixelRect);

        /// <summary>
        /// 放大显示。
        /// </summary>
        /// <param name="mapRect">设定的窗口的范围,即经纬度坐标对象。</param>
        MapImage ZoomIn(MapRect mapRect);

        /// <summary>
        /// 以设定的比例尺显示指定的地物。
        /// </summary>
        /// <param name="center">以经纬度坐标设置的地图中心点。</param>
        /// <param name="scale">比例因子。</param>
        MapImage ViewByScale(MapCoord center, double scale);

        /// <summary>
        /// 根据当前坐标，移动到下一个视图。
        /// </summary>
        MapImage ViewNext();

        /// <summary>
        /// 根据当前坐标，移动到上一个视图。
        /// </summary>
        MapImage ViewPrevious();

        /// <summary>
        /// 以指定坐标为中心，放大缩小显示范围。
        /// </summary>
        /// <param name="center">像素坐标对象。</param>
        /// <param name="ratio">基于当前视图，缩小后的倍数。</param>
        MapImage Zoom(PixelCoord center, double ratio);

        /// <summary>
        /// 以设定的比例尺缩小显示。
        /// </summary>
        /// <param name="center">以经纬度坐标设置的地图中心点。</param>
        /// <param name="ratio">基于当前视图，缩小后的倍数。</param>
        MapImage Zoom(MapCoord center, double ratio);

        /// <summary>
        /// 根据显示范围显示。
        /// </summary>
        /// <param name="mapRect">可视区域。</param>
        MapImage ViewByBounds(MapRect mapRect);
        /// <summary>
        /// 根据显示范围显示。
        /// </summary>
        /// <param name="pixelRect">屏幕上的区域。</param>
        MapImage ViewByBounds(PixelRect pixelRect);

        /// <summary>
        /// 全范围显示。
        /// </summary>
        /// <param name="layerName">图层名称。</param>
        MapImage ViewEntire(string layerName);

        /// <summary>
        /// 全范围显示。
        /// </summary>
        /// <param name="mapName">地图名称。</param>
        /// <param name="layerName">图层名称。</param>
        /// <param name="mapWidth">地图宽度。</param>
        /// <param name="mapHeight">地图高度。</param>
        MapImage ViewEntire(string mapName, string layerName, int mapWidth, int mapHeight);

        /// <summary>
        /// 经纬度转换为地图坐标。
        /// </summary>
        /// <param name="latLongs">指定的经纬度坐标。</param>
        /// <param name="pjCoordSysType">投影坐标系类型。</param>
        MapCoord[] LatLongCoordToMapCoord(LatLong[] latLongs, PJCoordSysType pjCoordSysType);

        /// <summary>
        /// 地图坐标转换为经纬度。
        /// </summary>
        /// <param name="mapCoords">指定的经纬度坐标。</param>
        /// <param name="pjCoordSysType">投影坐标系类型。</param>
        LatLong[] MapCoordToLatLongCoord(MapCoord[] mapCoords, PJCoordSysType pjCoordSysType);
        /// <summary>
        /// 显示公交线路。
        /// </summary>
        /// <param name="lineSmID">线路的ID。</param>
        /// <param name="lineStyle">线的显示风格。</param>
        MapImage ShowBusLine(int lineSmID, Style lineStyle);

        /// <summary>
        /// 显示站点。
        /// </summary>
        /// <param name="stopSmID">站点的ID。</param>
        /// <param name="stopStyle"> 站点的显示风格。</param>
        MapImage ShowBusStop(int stopSmID, Style stopStyle);

        /// <summary>
        /// 显示站点。
        /// </summary>
        /// <param name="routing">BusRoutingItem对象，表示公交指路结果。</param>
        /// <param name="stopStyle"> 站点的显示风格。</param>
        /// <param name="lineStyle">线的显示风格。</param>
        MapImage ShowRouting(BusRoutingItem routing, Style stopStyle, Style lineStyle);
        /// <summary>
        /// 通过线路IDs批量修改线路的优先级。
        /// </summary>
        /// <param name="buslineSmIDs">线路ID数组。</param>
        /// <param name="priority">线路的优先级。</param>
        bool UpdateBusLinesPriority(int[] buslineSmIDs, int priority);
        /// <summary>
        /// 通过ID修改线路的优先级。
        /// </summary>
        /// <param name="buslineSmID">线路ID。</param>
        /// <param name="priority">线路的优先级。</param>
        bool UpdateBusLinePriority(int buslineSmID, int priority);
        #endregion
        #region 数据下载
        /// <summary>
        /// 根据网络对象数据和网络权值更新节点权值
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="networkParams">网络分析叠加参数</param>
        /// <param name="nodeID">点的编号</param>
        /// <param name="fromEdgeID">弧段编号（弧段开始节点与点对应）</param>
        /// <param name="toEdgeID">弧段编号（弧段结束节点与点对应）</param>
        /// <param name="weight">更新权值</param>
        double UpdateNodeWeight(string mapName, NetworkParams networkParams, int nodeID, int fromEdgeID, int toEdgeID, double weight);
        /// <summary>
        /// 根据网络对象数据和网络权值更新节点权值（一次更新多个）
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="networkParams">网络分析叠加参数</param>
        /// <param name="nodeIDs">点的编号</param>
        /// <param name="fromEdgeIDs">弧段编号（弧段开始节点与点对应）</param>
        /// <param name="toEdgeIDs">弧段编号（弧段结束节点与点对应）</param>
        /// <param name="weights">更新权值数组</param>
        double[] UpdateNodeWeight(string mapName, NetworkParams networkParams, int[] nodeIDs, int[] fromEdgeIDs, int[] toEdgeIDs, double[] weights);
        /// <summary>
        /// 根据网络对象数据和网络权值更新弧段权值
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="networkParams">网络分析叠加参数</param>
        /// <param name="edgeID">弧段编号</param>
        /// <param name="fromNodeID">点编号（弧段开始节点与点对应）</param>
        /// <param name="toNodeID">点编号（弧段结束节点与点对应）</param>
        /// <param name="weight">更新权值</param>
        double UpdateEdgeWeight(string mapName, NetworkParams networkParams, int edgeID, int fromNodeID, int toNodeID, double weight);
        /// <summary>
        /// 根据网络对象数据和网络权值图层更新弧段权值（一次更新多个）
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="networkParams">网络分析叠加参数</param>
        /// <param name="edgeIDs">弧段编号</param>
        /// <param name="fromNodeIDs">点编号（弧段开始节点与点对应）</param>
        /// <param name="toNodeIDs">点编号（弧段结束节点与点对应）</param>
        /// <param name="weights">更新权值数组</param>
        double[] UpdateEdgeWeight(string mapName, NetworkParams networkParams, int[] edgeIDs, int[] fromNodeIDs, int[] toNodeIDs, double[] weights);
        /// <summary>
        /// 返回公交站点数据
        /// </summary>
        /// <param name="busStopID">公交站点Id</param>
        BusStopItem GetBusStop(int busStopID);
        /// <summary>
        /// 返回公交路径数据
        /// </summary>
        /// <param name="busLineID">公交路径Id</param>
        BusLineItem GetBusLine(int busLineID);

        #endregion
        #region GIS专业插值分析
        /// <summary>
        /// 插值分析。
        /// </summary>
        /// <param name="param">插值分析参数。</param>
        InterpolateResult Interpolate(InterpolateParam param);
        #endregion
        #region GIS专业聚合分析
        /// <summary>
        /// 聚合分析。
        /// </summary>
        /// <param name="param">聚合分析参数。</param>
        GeneralizeResult Aggregate(AggregateParam param);
        #endregion
        #region GIS专业重分类分析
        /// <summary>
        /// 重分类分析。
        /// </summary>
        /// <param name="param">重分类分析参数。</param>
        GeneralizeResult Reclass(ReclassParam param);
        #endregion
        #region GIS专业替换分析
        /// <summary>
        /// 替换分析。
        /// </summary>
        /// <param name="param">替换分析参数。</param>
        GeneralizeResult Replace(ReplaceParam param);
        #endregion
        #region GIS专业重采样分析方法
        /// <summary>
        /// 重采样分析。
        /// </summary>
        /// <param name="param">重采样分析参数。</param>
        GeneralizeResult Resample(ResampleParam param);
        #endregion
        #region GIS专业等值线分析方法
        /// <summary>
        /// 等值线生成方法。
        /// </summary>
        /// <param name="gridDataset">源栅格数据集。</param>
        /// <param name="param">等值线生成值类型。</param>
        IsoLineResult IsoLine(string gridDataset, IsoLineParam param);
        /// <summary>
        /// 等值线生成方法。
        /// </summary>
        /// <param name="pointDataset">点数据集。</param>
        /// <param name="pointValueField">点数据值的字段名。</param>
        /// <param name="interpolateType">插值的类型。</param>
        /// <param name="gridResolution">栅格分辨率。</param>
        /// <param name="param">等值线生成值类型。</param>
        IsoLineResult IsoLine(string pointDataset, string pointValueField, InterpolateType interpolateType, double gridResolution, IsoLineParam param);
        /// <summary>
        /// 等值线生成方法。
        /// </summary>
        /// <param name="pointPositions">点数据对象集的各个点坐标，点数据对象集决定了该数据集的点范围和一个点所在的一个区域范围。</param>
        /// <param name="pointValues">各个点坐标的对应值。</param>
        /// <param name="interpolateType">插值的类型。</param>
        /// <param name="gridResolution">栅格分辨率。</param>
        /// <param name="param">等值线生成值类型。</param>
        IsoLineResult IsoLine(MapCoord[] pointPositions, double[] pointValues, InterpolateType interpolateType, double gridResolution, IsoLineParam param);
        #endregion
        #region GIS专业栅格分割分析方法
        /// <summary>
        /// 栅格分割方法。
        /// </summary>
        /// <param name="param">栅格分割分析参数。</param>
        GridClipResult GridClip(GridClipParam param);
        #endregion
        #region GIS专业等值区域分析方法
        /// <summary>
        /// 等值区域生成方法。
        /// </summary>
        /// <param name="param">等值区域分析参数。</param>
        IsoRegionResult IsoRegion(IsoRegionParam param);

        /// <summary>
        /// 等值区域生成方法。
        /// </summary>
        /// <param name="pointDataset">点数据集。</param>
        /// <param name="pointValueField">点数据值的字段名。</param>
        /// <param name="interpolateParam">插值分析参数。</param>
        /// <param name="param">等值区域分析参数。</param>
        IsoRegionResult IsoRegion(string pointDataset, string pointValueField, InterpolateParam interpolateParam, IsoRegionParam param);

        /// <summary>
        /// 等值区域生成方法。
        /// </summary>
        /// <param name="pointPositions">点数据对象集的各个点坐标，点数据对象集决定了该数据集的点范围和一个点所在的一个区域范围。</param>
        /// <param name="pointValues">各个点坐标的对应值。</param>
        /// <param name="interpolateParam">插值分析参数。</param>
        /// <param name="param">等值区域分析参数。</param>
        IsoRegionResult IsoRegion(MapCoord[] pointPositions, double[] pointValues, InterpolateParam interpolateParam, IsoRegionParam param);
        #endregion
        #region GIS专业几何体生成图片
        /// <summary>
        /// 生成几何体Geometry缩放一定倍数后的图片。
        /// </summary>
        /// <param name="mapName">地图名称。</param>
        /// <param name="geometryParam">几何体生成图片参数。</param>
        GeometryImage GetGeometryImage(string mapName, GeometryParam geometryParam);

        #endregion
        #region 数据下载
        /// <summary>
        /// 获取工作空间信息。
        /// </summary>
        Workspace GetWorkspaceInfo();

        /// <summary>
        /// 获取数据集基本信息。
        /// </summary>
        /// <param name="datasource">数据源。</param>
        /// <param name="dataset">数据集。</param>
        Dataset GetDatasetInfo(Datasource datasource, Dataset dataset);
        #endregion
        #region 洪水淹没分析
        /// <summary>
        /// 三维洪水淹没分析方法：按照设置的洪水淹没参数对三维场景的数据集进行洪水淹没分析。
        /// </summary>
        /// <param name="floodParam">三维洪水淹没分析的参数，包括数据集、洪水淹没速度、最高水面等相关内容。</param>
        FloodResult Flood(FloodParam floodParam);
        #endregion
        #region 土方量方分析
        /// <summary>
        /// 三维地表挖填方分析方法：按照设置的土方量方挖填分析参数对三维场景的数据集进行挖填分析。
        /// </summary>
        /// <param name="cutFillParam">三维挖填方分析的参数，包括数据集、基准面高度、挖填分析容限等相关内容。</param>
        CutFillResult CutFill(CutFillParam cutFillParam);
        #endregion
        #region 三维可视域分析
        /// <summary>
        /// 三维可视域分析接口。
        /// </summary>
        /// <param name="calculateViewShedParam">可视域分析各项参数赋值，包括观察位置、方向、数据集等内容。</param>
        CalculateViewShedResult CalculateViewShed(CalculateViewShedParam calculateViewShedParam);
        #endregion
        #region 坡向分析
        /// <summary>
        ///坡向分析。
        /// </summary>
        /// <param name="aspectParam">坡向分析参数类。</param>
        AspectResult Aspect(AspectParam aspectParam);
        #endregion
        #region 坡度分析
        /// <summary>
        ///坡度分析。
        /// </summary>
        /// <param name="slopeParam">坡度分析参数类。</param>
        SlopeResult Slope(SlopeParam slopeParam);
        #endregion
        #region 栅格比较分析
        /// <summary>
        /// 栅格比较分析。
        /// </summary>
        /// <param name="gridCompareParam">栅格比较分析参数类。</param>
        GridCompareResult GridCompare(GridCompareParam gridCompareParam);
        #endregion
        #region 邻域分析
        /// <summary>
        /// 栅格邻域分析。
        /// </summary>
        /// <param name="neighbourStatisticsParam">邻域分析参数类。</param>
        NeighbourStatisticsResult NeighbourStatistics(NeighbourStatisticsParam neighbourStatisticsParam);
        #endregion
        #region 叠置统计
        /// <summary>
        /// 栅格叠置统计分析。
        /// </summary>
        /// <param name="overlayStatisticsParam">叠置统计分析参数类。</param>
        OverlayStatisticsResult OverlayStatistics(OverlayStatisticsParam overlayStatisticsParam);
        #endregion
        #region 栅格重分类
        /// <summary>
        /// 栅格重分类分析。
        /// </summary>
        /// <param name="gridExecuteParam">要进行重分类分析的参数类。</param>
        GridExecuteResult GridExecute(GridExecuteParam gridExecuteParam);
        #endregion
        #region 专题图分析
        /// <summary>
        /// 专题图分析（播放专题图动画）。
        /// </summary>
        /// <param name="statisticsQueryParam">专题图分析的设置参数信息。</param>
        ResultSet StatisticsQuery(StatisticsQueryParam statisticsQueryParam);
        #endregion
        #region 设置和返回当前Dataset的像元值
        /// <summary>
        /// 得到指定图层的某个坐标对应栅格数据的值。
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="layerName">图层名称，这个图层的数据集必须要是栅格数据集。</param>
        /// <param name="position">数据对象。</param>
        int GetGridPixelValue(string mapName, string layerName, MapCoord position);
        /// <summary>
        /// 得到指定图层的某个坐标对应栅格数据的值。
        /// </summary>
        /// <param name="mapName">地图名称。</param>
        /// <param name="layerName">图层名称，这个图层的数据集必须要是栅格数据集。</param>
        /// <param name="position">数据对象。</param>
        double GetGridValue(string mapName, string layerName, MapCoord position);
        /// <summary>
        /// 设置指定图层的某个坐标对应栅格数据的值。
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="layerName">图层名称，这个图层的数据集必须要是栅格数据集。</param>
        /// <param name="position">数据对象。</param>
        /// <param name="value">栅格数据值。</param>
        int SetGridPixelValue(string mapName, string layerName, MapCoord position, int value);
        /// <summary>
        /// 设置指定图层的某个坐标对应栅格数据的值。
        /// </summary>
        /// <param name="mapName">地图名称</param>
        /// <param name="layerName">图层名称，这个图层的数据集必须要是栅格数据集。</param>
        /// <param name="position">数据对象。</param>
        /// <param name="value">栅格数据值。</param>
        double SetGridValue(string mapName, string layerName, MapCoord position, double value);
        #endregion
        #region 通视分析
        /// <summary>
        /// 通视分析。
        /// </summary>
        /// <param name="isVisibleParam">通视分析参数。</param>
        IsVisibleResult IsVisible(IsVisibleParam isVisibleParam);
        #endregion
        #region 剖面分析
        /// <summary>
        /// 剖面分析方法：返回地面上两点间地表剖面。
        /// </summary>
        /// <param name="surfaceProfileParam">剖面分析参数。</param>
        SurfaceProfileResult SurfaceProfile(SurfaceProfileParam surfaceProfileParam);
        #endregion
        #region 流域分析
        /// <summary>
        /// 栅格流域分析。
        /// </summary>
        /// <param name="basinParam">流域计算参数。</param>
        BasinResult Basin(BasinParam basinParam);
        #endregion
        #region 栅格汇水区域分析
        /// <summary>
        /// 栅格汇水区域分析。
        /// </summary>
        /// <param name="waterShedParam">栅格汇水区域分析参数。</param>
        WaterShedResult WaterShed(WaterShedParam waterShedParam);
        #endregion
        #region 栅格填洼分析
        /// <summary>
        /// 栅格填洼分析。
        /// </summary>
        /// <param name="fillSinkParam">栅格填洼分析参数。</param>
        FillSinkResult FillSink(FillSinkParam fillSinkParam);
        #endregion
        #region 流向分析
        /// <summary>
        /// 栅格流向分析。
        /// </summary>
        /// <param name="flowDirectionParam">栅格流向分析参数。</param>
        FlowDirectionResult FlowDirection(FlowDirectionParam flowDirectionParam);
        #endregion
        #region 流量分析
        /// <summary>
        /// 栅格流量分析。
        /// </summary>
        /// <param name="flowAccumulationParam">栅格流量分析参数。</param>
        FlowAccumulationResult FlowAccumulation(FlowAccumulationParam flowAccumulationParam);
        #endregion
        #region 栅格转矢量
        /// <summary>
        /// 栅格转矢量。
        /// </summary>
        /// <param name="rasterToVectorParam">栅格转矢量参数。</param>
        RasterToVectorResult RasterToVector(RasterToVectorParam rasterToVectorParam);
        #endregion
        #region 服务区分析
        /// <summary>
        /// 服务区范围分析。
        /// </summary>
        /// <param name="centerPoints">中心点的地图坐标。</param>
        /// <param name="serviceRanges">中心服务站服务半径。</param>
        /// <param name="isFromSite">指定中心点类型是否为服务中心 从中心点计算为true ，到中心点计算为false。</param>
        /// <param name="notOverlap">是否使服务区域不重叠。</param>
        /// <param name="resultRouteName">结果路由图层名。</param>
        /// <param name="serviceAreaName">结果服务区图层。</param>
        /// <param name="networkParams">网络分析叠加参数。</param>
        bool ServiceArea(MapCoord[] centerPoints, double[] serviceRanges, bool isFromSite, bool notOverlap, string resultRouteName, string serviceAreaName, NetworkParams networkParams);
        /// <summary>
        /// 服务区范围分析。
        /// </summary>
        /// <param name="centerIDs">中心点的查询Id。</param>
        /// <param name="serviceRanges">中心服务站服务半径。</param>
        /// <param name="isFromSite">指定中心点类型是否为服务中心 从中心点计算为true ，到中心点计算为false。</param>
        /// <param name="notOverlap">是否使服务区域不重叠。</param>
        /// <param name="resultRouteName">结果路由图层</param>
        /// <param name="serviceAreaName">结果服务区图层。</param>
        /// <param name="networkParams">网络分析叠加参数。</param>
        bool ServiceArea(int[] centerIDs, double[] serviceRanges, bool isFromSite, bool notOverlap, string resultRouteName, string serviceAreaName, NetworkParams networkParams);
        #endregion
        #region 上游分析
        /// <summary>
        /// 上游分析。
        /// </summary>
        /// <param name="streamParam">上游分析参数。</param>
        StreamResult UpStream(StreamParam streamParam);
        #endregion
        #region 下游分析
        /// <summary>
        /// 下游分析。
        /// </summary>
        /// <param name="streamParam">下游分析参数。</param>
        StreamResult DownStream(StreamParam streamParam);
        #endregion
        #region 事件数据转换
        /// <summary>
        /// 事件数据转换
        /// </summary>
        /// <param name="param">事件数据转换参数。</param>
        string GenerateGeometryByEventTable(GenerateGeometryByEventTableParam param);
        #endregion
        #region 空间数据提取
        /// <summary>
        /// 空间数据提取。
        /// </summary>
        /// <param name="allocateParam">空间数据提取参数。</param>
        AllocateResult Allocate(AllocateParam allocateParam);
        #endregion
        /// <summary>
        /// 选址分析。
        /// </summary>
        /// <param name="locationsAllocateParam">选址分析参数类。</param>
        LocationsAllocateResult LocationsAllocate(LocationsAllocateParam locationsAllocateParam);
        #region 地图浏览 坐标转换
        /// <summary>
        /// 转换坐标。
        /// </summary>
        /// <param name="coords">目标地理坐标数组。</param>
        /// <param name="sourceCoordSys">源投影坐标系。</param>
        /// <param name="targetCoordSys">目标投影坐标系。</param>
        MapCoord[] CoordTransformate(MapCoord[] coords, PJCoordSys sourceCoordSys, PJCoordSys targetCoordSys);
        #endregion

        #region 数据编辑
        /// <summary>
        /// 使用 SQL 语法复制数据集到某个数据库中。
        /// </summary>
        /// <param name="copyDatasetParam">复制数据集参数类。</param>
        /// <param name="userID">对数据集的锁定ID。</param>
        DatasetOperateResult CopyDataset(CopyDatasetParam copyDatasetParam, string userID);
        /// <summary>
        /// 使用 SQL 语法复制数据集到某个数据库中。
        /// </summary>
        /// <param name="copyDatasetParam">复制数据集参数类。</param>
        /// <param name="resultDatasetCopyParam">复制数据集结果参数类。</param>
        /// <param name="userID">对数据集的锁定ID。</param>
        DatasetOperateResult CopyDataset(CopyDatasetParam copyDatasetParam, ResultDatasetCopyParam resultDatasetCopyParam, string userID);
        /// <summary>
        /// 在数据库中创建数据集（所有的空数据集）。
        /// </summary>
        /// <param name="createDatasetParam">创建数据集参数类。</param>
        /// <param name="userID">对数据集的锁定ID。</param>
        DatasetOperateResult CreateDataset(CreateDatasetParam createDatasetParam, string userID);
        /// <summary>
        /// 删除数据集。
        /// </summary>
        /// <param name="dataset">要删除的数据集名称。</param>
        /// <param name="userID">对数据集的锁定ID。</param>
        DatasetOperateResult DeleteDataset(string dataset, string userID);

        /// <summary>
        /// 复制表某字段并以某个字段名保存到表中。
        /// </summary>
        /// <param name="dataset">操作字段所在数据集名称。</param>
        /// <param name="sourceFieldName">源字段名。</param>
        /// <param name="targetFieldName">以此名保存字段。</param>
        /// <param name="userID">对数据集的锁定ID。</param>
        FieldOperateResult CopyField(string dataset, string sourceFieldName, string targetFieldName, string userID);
        /// <summary>
        /// 创建表中的字段。
        /// </summary>
        /// <param name="dataset">操作字段所在数据集名称。</param>
        /// <param name="field">字段对象。</param>
        /// <param name="overwriteIfExists">当该字段存在时是否进行覆盖。</param>
        /// <param name="userID">对数据集的锁定ID。</param>
        FieldOperateResult CreateField(string dataset, Field field, bool overwriteIfExists, string userID);
        /// <summary>
        /// 删除表中的字段。
        /// </summary>
        /// <param name="dataset">操作字段所在数据集名称。</param>
        /// <param name="fieldName">字段名。</param>
        /// <param name="userID">对数据集的锁定ID。</param>
        FieldOperateResult DeleteField(string dataset, string fieldName, string userID);
        /// <summary>
        /// 通过一个给出的字段结构类修改表中的字段。字段名要求匹配，不匹配者不予修改,修改后失去原有值。
        /// </summary>
        /// <param name="dataset">操作字段所在数据集名称。</param>
        /// <param name="fieldName">字段名。</param>
        /// <param name="field">字段对象。</param>
        /// <param name="userID">对数据集的锁定ID。</param>
        FieldOperateResult SetField(string dataset, string fieldName, Field field, string userID);

        /// <summary>
        /// 给定一个表达式通过计算给某个字段赋值。
        /// </summary>
        /// <param name="dataset">操作字段所在数据集名称。</param>
        /// <param name="fieldName">字段名。</param>
        /// <param name="expression">表达式。</param>
        /// <param name="filter">过滤条件。</param>
        /// <param name="userID">对数据集的锁定ID。</param>
        FieldOperateResult UpdateFieldValues(string dataset, string fieldName, string expression, string filter, string userID);
        #endregion

        #region 数据下载
        /// <summary>
        /// 获得字段的信息。
        /// </summary>
        /// <param name="dataset">操作字段所在数据集名称。</param>
        /// <param name="fieldName">字段名。</param>
        GetFieldResult GetFieldInfo(string dataset, string fieldName);
        #endregion
        #region IS62扩展专题图
        /// <summary>
        /// 生成默认的点密度专题图
        /// </summary>
        /// <param name="layerName">添加专题图的图层数据集名称</param>
        /// <param name="expression">专题图制作需要的表达式</param>
        /// <param name="colorSet">颜色集类型</param>
        DotDensityTheme MakeDefaultDotDensityTheme(string layerName, string expression, ColorGradientType colorSet);
        /// <summary>
        /// 生成默认的等级符号专题图
        /// </summary>
        /// <param name="layerName">添加专题图的图层数据集名称</param>
        /// <param name="expression">专题图制作需要的表达式</param>
        /// <param name="colorSet">颜色集类型</param>
        GraduatedSymbolTheme MakeDefaultGraduatedSymbolTheme(string layerName, string expression, ColorGradientType colorSet);
        /// <summary>
        /// 生成默认的统计专题图
        /// </summary>
        /// <param name="layerName">添加专题图的图层数据集名称</param>
        /// <param name="expressions">专题图制作需要的表达式数组</param>
        /// <param name="colorSet">颜色集类型</param>
        GraphTheme MakeDefaultGraphTheme(string layerName, string[] expressions, ColorGradientType colorSet);
        /// <summary>
        /// 生成默认的分段专题图
        /// </summary>
        /// <param name="layerName">添加专题图的图层数据集名称</param>
        /// <param name="expression">专题图制作需要的表达式</param>
        /// <param name="breakCount">表达式的分组数目</param>
        /// <param name="colorSet">颜色集类型</param>
        RangeTheme MakeDefaultRangeTheme(string layerName, string expression, int breakCount, ColorGradientType colorSet);
        /// <summary>
        /// 生成默认的单值专题图
        /// </summary>
        /// <param name="layerName">添加专题图的图层数据集名称</param>
        /// <param name="expression">专题图制作需要的表达式</param>
        /// <param name="colorSet">颜色集类型</param>
        /// <param name="startSmID">单值专题图开始的SmID号</param>
        /// <param name="expectCount">期望创建的单值专题图条目数</param>
        UniqueTheme MakeDefaultUniqueTheme(string layerName, string expression, ColorGradientType colorSet, int startSmID, int expectCount);
        /// <summary>
        /// 生成默认的栅格分段专题图
        /// </summary>
        /// <param name="layerName">添加专题图的栅格图层数据集名称</param>
        /// <param name="breakCount">表达式的分组数目</param>
        /// <param name="colorSet">颜色集类型</param>
        GridRangeTheme MakeDefaultGridRangeTheme(string layerName, int breakCount, ColorGradientType colorSet);
        #endregion

        #region 多地图协同
        /// <summary>
        /// 获得某一地图对象的可视范围。
        /// </summary>
        /// <param name="mapName">当前地图对象对应的地图名称。</param>
        /// <param name="tileWidth">地图图片宽度。</param>
        /// <param name="tileHeight">地图图片高度。</param>
        MapRect GetCachedReferBounds(string mapName, int tileWidth, int tileHeight);
        #endregion
        #region 数据下载
        /// <summary>
        /// 获取外部表字段信息。
        /// </summary>
        /// <param name="strTableName">外部表名。</param>
        /// <param name="datasourceName">数据源别名。</param>
        GetFieldsResult GetExternalTableFieldInfos(string strTableName, string datasourceName);
        /// <summary>
        /// 获取外部表的表名。
        /// </summary>
        /// <param name="datasourceName">数据源别名。</param>
        GetExternalTableNamesResult GetExternalTableNames(string datasourceName);
        #endregion
        #region 数据编辑
        /// <summary>
        /// 添加外部表。
        /// </summary>
        /// <param name="strTableName">外部表名。</param>
        /// <param name="strDTName">转换后数据集名。</param>
        /// <param name="datasourceName">数据源名。</param>
        /// <param name="userID">对数据集的锁定ID。</param>
        ExternalTableOperatorResult AddExternalTable(string strTableName, string strDTName, string datasourceName, string userID);
        /// <summary>
        /// 删除一个外部数据表数据集。
        /// </summary>
        /// <param name="strDTName">数据集名。</param>
        /// <param name="datasourceName">数据源名。</param>
        /// <param name="userID">对数据集的锁定ID。</param>
        ExternalTableOperatorResult RemoveExternalTable(string strDTName, string datasourceName, string userID);
        /// <summary>
        /// ODBC 、 SDC 类型专题图转换。
        /// </summary>
        /// <param name="strDTName">数据集名。</param>
        /// <param name="datasourceName">数据源名。</param>
        /// <param name="bCreateSmID">是否创建 smID 。</param>
        /// <param name="userID">对数据集的锁定ID。</param>
        ExternalTableOperatorResult RegisterExternalTable(string strDTName, string datasourceName, bool bCreateSmID, string userID);
        /// <summary>
        /// 删除外部表。
        /// </summary>
        /// <param name="strDTName">数据集名。</param>
        /// <param name="datasourceName">数据源名。</param>
        /// <param name="userID">对数据集的锁定ID。</param>
        ExternalTableOperatorResult UnRegisterExternalTable(string strDTName, string datasourceName, string userID);
        #endregion

        #region 物流分析
        /// <summary>
        /// 物流分析。
        /// </summary>
        /// <param name="centerIDs">中心点的查询ID 数组。</param>
        /// <param name="targetIDs">目标点的查询ID 数组。</param>
        /// <param name="totalMinCost">是否考虑总花费最小组合。</param>
        /// <param name="routeParam">最优路径分析参数。</param>
        LogisticsResult Logistics(int[] centerIDs, int[] targetIDs, bool totalMinCost, RouteParam routeParam);
        /// <summary>
        /// 物流分析。
        /// </summary>
        /// <param name="centerPoints">中心点的地图坐标数组。</param>
        /// <param name="targetPoints">目标点的地图坐标数组。</param>
        /// <param name="totalMinCost">是否考虑总花费最小组合。</param>
        /// <param name="routeParam">最优路径分析参数。</param>
        LogisticsResult Logistics(MapCoord[] centerPoints, MapCoord[] targetPoints, bool totalMinCost, RouteParam routeParam);
        #endregion

        #region 空间参考系
        /// <summary>
        /// 根据EPSG坐标系编码返回SuperMap的PLatLonCoordSysType。
        /// </summary>
        /// <param name="nEPSGCode">EPSG坐标系编码。</param>
        int EPSGToSuperMap(int nEPSGCode);
        /// <summary>
        /// 根据SuperMap的PLatLonCoordSysType返回EPSG坐标系编码。
        /// </summary>
        /// <param name="nSuperMapCode">SuperMap 的PLatLonCoordSysType。</param>
        int SuperMapToEPSG(int nSuperMapCode);
        #endregion
        #endregion
    }
}
