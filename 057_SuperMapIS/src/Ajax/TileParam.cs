/*
 * Describes the map window for one tile or view: name, scale, center, pixel size and the map-space
 * bounds that follow from them. Each constructor builds a MapParam from its inputs and rectifies
 * it against the default MapParam that Helper returns for the map name. Only the rectified
 * ViewBounds is kept; the name, scale, center and viewer fields hold the values passed in or
 * computed before rectifying. ToMapParam packs the five fields back into a MapParam.
 */
namespace SuperMap.IS.Ajax
{
    /// <summary>
    /// 瓦片参数类，客户端请求服务端获取切片时需传入的参数。   
    /// </summary>
    public class TileParam
    {
        #region 字段

        private string mapName;
        private double mapScale;
        private SuperMap.IS.Utility.MapCoord center;
        private SuperMap.IS.Utility.PixelRect viewer;
        private SuperMap.IS.Utility.MapRect viewBounds;

        #endregion

        #region 属性

        /// <summary>
        /// 地图名称。
        /// </summary>
        public string MapName
        {
            get { return mapName; }
            set { mapName = value; }
        }

        /// <summary>
        /// 地图比例尺。
        /// </summary>
        public double MapScale
        {
            get { return mapScale; }
            set { mapScale = value; }
        }

        /// <summary>
        /// 地图中心。
        /// </summary>
        public SuperMap.IS.Utility.MapCoord Center
        {
            get { return center; }
            set { center = value; }
        }

        /// <summary>
        /// 地图视口大小。
        /// </summary>
        public SuperMap.IS.Utility.PixelRect Viewer
        {
            get { return viewer; }
            set { viewer = value; }
        }

        /// <summary>
        /// 地图可视范围大小。
        /// </summary>
        public SuperMap.IS.Utility.MapRect ViewBounds
        {
            get { return viewBounds; }
            set { viewBounds = value; }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 根据地图参数以及地图视图的中心位置计算指定参数。
        /// </summary>
        /// <remarks>
        /// 通过构造函数得到的为矫正后的参数，并不是原始参数。
        /// 通过<see cref="ToMapParam"/>方法可得到对应的地图参数对象。
        /// </remarks>
        /// <param name="mapName">地图名称。</param>
        /// <param name="mapScale">地图比例尺。</param>
        /// <param name="center">地图中心。</param>
        /// <param name="viewer">地图视口大小。</param>
        public TileParam(string mapName, double mapScale, SuperMap.IS.Utility.MapCoord center, SuperMap.IS.Utility.PixelRect viewer)
        {
            this.mapName = mapName;
            this.mapScale = mapScale;
            this.center = center;
            this.viewer = viewer;

            SuperMap.IS.Utility.MapParam param = new SuperMap.IS.Utility.MapParam(mapName, viewer, center, mapScale);
            // mapName is passed by ref after the field was set, so any change Helper makes to it
            // reaches neither the MapName field nor the MapParam built above.
            SuperMap.IS.Utility.MapParam defaultParam = Helper.GetDefaultMapParam(ref mapName);
            param.Rectify(defaultParam, (SuperMap.IS.Utility.MapParam.RectifyType)1);

            viewBounds = param.ViewBounds;
        }

        /// <summary>
        /// 根据地图参数以及瓦片位置计算地图切片参数，分月图统一大小。
        /// </summary>
        /// <remarks>
        /// 通过构造函数得到的为矫正后的参数，并不是原始参数。
        /// 通过<see cref="ToMapParam"/>方法可得到对应的地图参数对象。
        /// </remarks>
        /// <param name="mapName">地图名称。</param>
        /// <param name="mapScale">地图比例尺。</param>
        /// <param name="tx">地图切片位置的X值。</param>
        /// <param name="ty">地图切片位置的Y值。</param>
        /// <param name="tileSize">瓦片大小。</param>
        public TileParam(string mapName, double mapScale, int tx, int ty, int tileSize)
        {
            this.mapName = mapName;
            this.mapScale = mapScale;

            SuperMap.IS.Utility.MapParam defaultParam = Helper.GetDefaultMapParam(ref mapName);
            // Map units per pixel at the default view (ViewBounds.Width / Viewer.Width) is scaled
            // by defaultScale / mapScale to the requested scale. That is multiplied by tileSize
            // for one tile's width in map units, then by tx + 0.5 to reach the tile's center.
            // Example: 2000 units over 1000 pixels is 2 units per pixel; a requested scale twice
            // the default halves that to 1; a 256-pixel tile then spans 256 units, so tx = 2 gives
            // x = left + 640. A mapScale of zero yields an infinite offset, not an exception.
            double x = defaultParam.MapBounds.LeftBottom.X + (defaultParam.ViewBounds.Width / defaultParam.Viewer.Width) * (defaultParam.MapScale / mapScale) * tileSize * (tx + 0.5);
            // Y is measured down from the top of the map bounds, so ty grows southward; ty = 0 is
            // centered half a tile below the top edge.
            double y = defaultParam.MapBounds.RightTop.Y - (defaultParam.ViewBounds.Height / defaultParam.Viewer.Height) * (defaultParam.MapScale / mapScale) * tileSize * (ty + 0.5);

            center = new SuperMap.IS.Utility.MapCoord(x, y);
            viewer = new SuperMap.IS.Utility.PixelRect(tileSize, tileSize);

            SuperMap.IS.Utility.MapParam param = new SuperMap.IS.Utility.MapParam(mapName, viewer, center, mapScale);
            // The defaults are fetched again with mapName as left by the first call, and it is
            // this second result that Rectify compares against.
            SuperMap.IS.Utility.MapParam defaultMapParam = Helper.GetDefaultMapParam(ref mapName);
            param.Rectify(defaultMapParam, (SuperMap.IS.Utility.MapParam.RectifyType)1);

            viewBounds = param.ViewBounds;
        }

        #endregion

        /// <summary>
        /// 转换为地图参数对象。
        /// </summary>
        /// <returns></returns>
        public SuperMap.IS.Utility.MapParam ToMapParam()
        {
            // Center, scale and viewer are the pre-rectify values while ViewBounds is the
            // rectified one, so the returned MapParam mixes both.
            SuperMap.IS.Utility.MapParam mapParam = new SuperMap.IS.Utility.MapParam();
            mapParam.MapName = mapName;
            mapParam.MapScale = mapScale;
            mapParam.Center = center;
            mapParam.Viewer = viewer;
            mapParam.ViewBounds = viewBounds;
            return mapParam;
        }
    }
}
