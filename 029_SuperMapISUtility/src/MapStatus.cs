using System;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 地图状态：地图名称、参考视图与图层
    /// </summary>
    [Serializable]
    public sealed class MapStatus
    {
        /// <summary>地图名称</summary>
        public string MapName;
        /// <summary>服务提供的地图名称</summary>
        public string[] MapNames;
        /// <summary>地图范围</summary>
        public MapRect MapBounds;
        /// <summary>参考范围</summary>
        public MapRect ReferBounds;
        /// <summary>参考视图的地图范围</summary>
        public MapRect ReferViewBounds;
        /// <summary>参考视图的像素范围</summary>
        public PixelRect ReferViewer;
        /// <summary>参考比例尺</summary>
        public double ReferScale;
        /// <summary>地图图层</summary>
        public Layer[] Layers;
        /// <summary>图片格式名称</summary>
        public string ImageFormat;
        /// <summary>是否反走样</summary>
        public bool? AntiAlias;
    }
}
