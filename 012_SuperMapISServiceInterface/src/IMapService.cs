using System;
using SuperMap.IS.Utility;

namespace SuperMap.IS.ServiceInterface
{
    /// <summary>
    /// 地图服务（终结点协定）, 提供确定范围、比例尺的地图图片以及其他地图操作功能。 
    /// </summary>
    public interface IMapService : IService
    {
        ///<summary>
        /// 清除地图缓存。
        ///</summary>
        ///<returns>返回 bool。</returns>
        bool ClearCache();
        /// <summary>
        /// This clears the cache of the named map only. The parameterless overload takes no map
        /// name, and the overload with bounds limits the clearing to clearBounds.
        /// </summary>
        bool ClearCache(string mapName);

        ///<summary>
        /// 清除地图缓存。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="clearBounds">清除地图缓存的范围。</param>
        ///<returns>返回 bool。</returns>
        bool ClearCache(string mapName, MapRect clearBounds);

        ///<summary>
        /// 获取默认地图图片。
        ///</summary>
        ///<returns>返回 SuperMap.IS.Utility.MapImage。</returns>
        MapImage GetDefaultMapImage();

        ///<summary>
        /// 获取默认地图图片。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="mapWidth"> 显示图片的宽度，以像素为单位。</param>
        ///<param name="mapHeight">显示图片的高度，以像素为单位。</param>
        ///<returns>返回 SuperMap.IS.Utility.MapImage。</returns>
        MapImage GetDefaultMapImage(string mapName, int mapWidth, int mapHeight);


        ///<summary>
        /// 根据地图参数类获取地图图片。
        ///</summary>
        ///<param name="mapParam">地图参数类。</param>
        ///<returns>返回地图图片。
        ///</returns>
        MapImage GetMapImage(MapParam mapParam);

        ///<summary>
        /// 根据地图参数类获取地图图片。
        ///</summary>
        ///<param name="mapParam">地图参数类。</param>
        ///<param name="imageDpi">图片的 DPI 值。</param>
        ///<returns></returns>
        MapImage GetMapImage(MapParam mapParam, int imageDpi);

        ///<summary>
        /// 获取缓存的地图图片。
        ///</summary>
        ///<param name="mapParam">地图参数类。</param>
        ///<returns>返回地图图片。</returns>
        MapImage GetCachedMapImage(MapParam mapParam);

        /// <summary>
        /// 检验是否有缓存的地图图片
        /// </summary>
        /// <param name="mapParam">地图参数类</param>
        /// <returns></returns>
        bool CheckCachedMapImage(MapParam mapParam);

        ///<summary>
        /// 返回鹰眼图。
        ///</summary>
        ///<param name="overview">鹰眼参数类。</param>
        ///<returns>返回 Overview。</returns>
        Overview GetOverview(Overview overview);

        ///<summary>
        /// 获取地图图例。
        ///</summary>
        ///<param name="mapParam">地图参数类。</param>
        ///<param name="bShowTitle">是否显示图名。</param>
        ///<param name="bgColorValue">背景色。</param>
        ///<param name="foreColorValue">字体颜色。</param>
        ///<returns>返回 string 类型地图图片路径。</returns>
        string GetLegend(MapParam mapParam, bool bShowTitle, int bgColorValue, int foreColorValue);

        ///<summary>
        /// 获取地图图例。
        ///</summary>
        ///<param name="mapParam">地图参数类。</param>
        ///<param name="bShowTitle">显示图名。</param>
        ///<param name="bgColorValue">背景色。</param>
        ///<param name="foreColorValue">字体色。</param>
        ///<param name="picWidth">图片宽度。</param>
        ///<returns>返回 string 类型地图图片路径。</returns>
        string GetLegend(MapParam mapParam, bool bShowTitle, int bgColorValue, int foreColorValue, int picWidth);

        ///<summary>
        /// 查看整幅地图。
        ///</summary>
        ///<param name="activeLayer">可视图层名称。</param>
        ///<param name="mapParam">地图参数类。</param>
        ///<returns>返回 MapImage。</returns>
        MapImage ViewEntire(string activeLayer, MapParam mapParam);

        ///<summary>
        /// 查看整个地图。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="activeLayer">可视图层名称。</param>
        ///<param name="mapWidth">显示地图的宽度，以像素为单位。</param>
        ///<param name="mapHeight">显示地图的高度，以像素为单位。</param>
        ///<returns>返回 MapImage。</returns>
        MapImage ViewEntire(string mapName, string activeLayer, int mapWidth, int mapHeight);

        ///<summary>
        /// 按照给定的视图中心点和比例缩小由比例系数设置的倍数。
        ///</summary>
        ///<param name="center">要创建的新视图窗口视矩形的中心。</param>
        ///<param name="ratio">缩放比率。</param>
        ///<param name="mapParam">地图参数类。</param>
        ///<returns>返回 MapImage。</returns>
        MapImage Zoom(MapCoord center, double ratio, MapParam mapParam);

        ///<summary>
        /// 按照给定的窗口视矩形缩放地图，返回缩放后的地图图片信息。
        ///</summary>
        ///<param name="wndRect">地图窗口视矩形范围。</param>
        ///<param name="mapParam">地图参数类。</param>
        ///<returns>返回 MapImage。</returns>
        MapImage Zoom(MapRect wndRect, MapParam mapParam);

        ///<summary>
        /// 按照给定的方向和距离前后左右移动地图，返回移动后的地图的图片信息。
        ///</summary>
        ///<param name="offsetX">X 方向移动的距离，以当前地图窗口比例尺的逻辑距离为单位。</param>
        ///<param name="offsetY">Y 方向移动的距离，以当前地图窗口比例尺的逻辑距离为单位。</param>
        ///<param name="mapParam">地图参数类。</param>
        ///<returns>返回 MapImage 。</returns>
        MapImage Pan(double offsetX, double offsetY, MapParam mapParam);

        ///<summary>
        /// 以最佳方式根据地图窗口大小调整给定的视图 视矩形的大小，并返回地图的图片信息。
        ///</summary>
        ///<param name="windowRect">要被适应为地图窗口大小的视矩形。</param>
        ///<param name="mapParam">地图参数类。</param>
        ///<returns>返回 MapImage。</returns>
        MapImage ViewByBounds(MapRect windowRect, MapParam mapParam);

        ///<summary>
        /// 按照给定的视图中心点和比例缩放地图至指定的比例尺，返回缩放后的地图的图片信息。
        ///</summary>
        ///<param name="center">要创建的新视图窗口视矩形的中心。</param>
        ///<param name="scale">目标比例尺。</param>
        ///<param name="mapParam">地图参数类。</param>
        ///<returns>返回 MapImage。</returns>
        MapImage ViewByScale(MapCoord center, double scale, MapParam mapParam);


        ///<summary>
        /// 地图点对象转换为经纬度坐标对象。
        ///</summary>
        ///<param name="mapCoords">待转换的地图点对象。</param>
        ///<param name="pjCoordSysType">目标坐标系。
        ///</param>
        ///<returns>返回 SuperMap.IS.Utility.LatLong[]。</returns>
        LatLong[] MapCoordToLatLongCoord(MapCoord[] mapCoords, PJCoordSysType pjCoordSysType);

        ///<summary>
        /// 经纬度坐标对象转换为地图点对象。
        ///</summary>
        ///<param name="latLongs">SuperMap.IS.Utility.LatLong[] 对象。</param>
        ///<param name="pjCoordSysType">目标坐标系。</param>
        ///<returns>返回 SuperMap.IS.Utility.MapCoord[]。</returns>
        MapCoord[] LatLongCoordToMapCoord(LatLong[] latLongs, PJCoordSysType pjCoordSysType);

        /// <summary>
        /// 量算距离返回量算结果。
        /// </summary>
        /// <param name="points">量算顶点的坐标点数组。</param>
        /// <param name="highlight">量算轨迹高亮参数类。</param>
        /// <param name="mapParam">地图参数类。</param>
        /// <returns>量算结果。</returns>
        MeasureResult MeasureDistance(MapCoord[] points, Highlight highlight, MapParam mapParam);

        ///<summary>
        /// 量算面积返回量算结果。
        ///</summary>
        ///<param name="points">量算顶点的坐标点数组。</param>
        ///<param name="highlight">量算轨迹高亮参数类。</param>
        ///<param name="mapParam">地图参数类。</param>
        ///<returns>量算结果。</returns>
        MeasureResult MeasureArea(MapCoord[] points, Highlight highlight, MapParam mapParam);

        ///<summary>
        /// 获取资源文件的字符串。
        ///</summary>
        ///<param name="resourceParam">资源参数类。</param>
        ///<returns>返回资源文件的字符串。</returns>
        string GetResource(ResourceParam resourceParam);

        ///<summary>
        /// 获取服务端对象跟踪图像流。
        ///</summary>
        ///<param name="mapParam">地图参数类。</param>
        ///<returns>返回跟踪图像的 base64 字符串。</returns>
        string GetTrackingLayerImage(MapParam mapParam);

        /// <summary>
        /// 获取空间对象图片。
        /// </summary>
        /// <param name="mapName">地图名称。</param>
        /// <param name="geometryParam">SuperMap.IS.Utility.GeometryParam。</param>
        /// <returns></returns>
        GeometryImage GetGeometryImage(string mapName, GeometryParam geometryParam);

        ///<summary>
        /// 点密度专题图与图层设置。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="layerName">图层名称。</param>
        ///<param name="expression">字段表达式。</param>
        ///<param name="colorSet">系统预定义的颜色方案。</param>
        ///<returns>返回 DotDensityTheme专题图参数类 对象。</returns>
        DotDensityTheme MakeDefaultDotDensityTheme(string mapName, string layerName, string expression, ColorGradientType colorSet);

        ///<summary>
        /// 生成组合点符号专题图与图层设置。
        ///</summary>
        ///<returns>返回 GraduatedSymbolTheme专题图参数类 对象。</returns>
        GraduatedSymbolTheme MakeDefaultGraduatedSymbolTheme(string mapName, string layerName, string expression, ColorGradientType colorSet);

        ///<summary>
        /// 统计专题图与图层设置。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="layerName">图层名称。</param>
        ///<param name="expressions">字段表达式。</param>
        ///<param name="colorSet">系统预定义的颜色方案。</param>
        ///<returns>返回 GraphTheme 专题图参数类 对象。</returns>
        GraphTheme MakeDefaultGraphTheme(string mapName, string layerName, string[] expressions, ColorGradientType colorSet);

        ///<summary>
        /// 分段专题图与图层设置。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="layerName">图层名称。</param>
        ///<param name="expression">字段表达式。</param>
        ///<param name="breakCount">要生成的分段数目。</param>
        ///<param name="colorSet">系统预定义的颜色方案。</param>
        ///<returns>返回 RangeTheme 专题图参数类 对象。</returns>
        RangeTheme MakeDefaultRangeTheme(string mapName, string layerName, string expression, Int32 breakCount, ColorGradientType colorSet);

        ///<summary>
        /// 单值专题图与图层设置。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="layerName">图层名称。</param>
        ///<param name="expression">字段表达式。</param>
        ///<param name="colorSet">预定义颜色。</param>
        ///<param name="startSmID">起始 SmID 号。 </param>
        ///<param name="expectCount">最大值分组数。</param>
        ///<returns>返回 UniqueTheme 专题图参数类 对象。</returns>
        UniqueTheme MakeDefaultUniqueTheme(string mapName, string layerName, string expression, ColorGradientType colorSet, int startSmID, int expectCount);

        ///<summary>
        /// 设置栅格分段专题图。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="layerName">图层名称。</param>
        ///<param name="breakCount">分段数目。</param>
        ///<param name="colorSet">预定义颜色方案。</param>
        ///<returns>返回的 GridRangeTheme 专题图参数类 对象。</returns>
        GridRangeTheme MakeDefaultGridRangeTheme(string mapName, string layerName, int breakCount, ColorGradientType colorSet);

        ///<summary>
        /// 获取地图缓存的参考范围。
        ///</summary>
        ///<param name="mapName">地图名称。</param>
        ///<param name="tileWidth">地图图片的宽度。</param>
        ///<param name="tileHeight">地图图片的高度。</param>
        ///<returns>返回地图范围。</returns>
        MapRect GetCachedReferBounds(string mapName, int tileWidth, int tileHeight);
    }
}
