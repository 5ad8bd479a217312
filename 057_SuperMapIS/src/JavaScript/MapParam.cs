namespace SuperMap.IS.JavaScript
{
#if !DOTNET_2_0
    [AJAXClass(Namespace ="SuperMap.JavaScript.CartoGraphics", ClassName="MapParam", Description="地图定位")]//!DOTNET2
#endif
    /// <summary>
    /// 地图定位参数
    /// </summary>
    public class MapParam
    {
        /// <summary>
        /// 地图名称
        /// </summary>
        public string mapName = "";
        /// <summary>
        /// 当前使用地图服务的用户的标识
        /// </summary>
        public string userID = "";
        /// <summary>
        /// 设置当前地图比例尺
        /// </summary>
        public double mapScale;
        /// <summary>
        /// 专题图跟踪层的Url（仅对专题图跟踪层起作用）
        /// </summary>
        public string trackingLayerUrl = "";
        /// <summary>
        /// 专题图图层在当前视点中的最大可见范围
        /// </summary>
        public MapRect mapBounds;
        /// <summary>
        /// 设置当前视点中的地图显示中心
        /// </summary>
        public MapCoord center;
        /// <summary>
        /// 当前视点下的地物可见范围（仅是地图快照，即获取地图时的可见范围，并不是当前浏览地图视口的可见范围）
        /// </summary>
        public MapRect viewBounds;
        /// <summary>
        /// 专题图跟踪层的索引（仅对专题图跟踪层起作用）
        /// </summary>
        public int trackingLayerIndex;
        /// <summary>
        /// 地图图层的集合
        /// </summary>
        public Layer[] layers;
        /// <summary>
        /// 地图显示的像素矩形区域
        /// </summary>
        public PixelRect viewer;
        public MapParam()
        {
        }
    }

    public class MapParamForJS
    {
        public string mapName;
        public double mapScale;
        public PixelCoord pixelCenter;
        public MapCoord center;
        public PixelRect pixelRect;
        public MapRect mapRect;
        public bool transparent;
    }
}
