namespace SuperMap.IS.Utility
{
    using System;

    /// <summary>
    /// 图层类型。
    /// </summary>
    [Serializable]
    public enum LayerType
    {
        /// <summary>未知图层。</summary>
        Undefined = 0,

        /// <summary>点图层。</summary>
        Point = 1,

        /// <summary>线图层。</summary>
        Line = 3,

        /// <summary>网络图层。</summary>
        Network = 4,

        /// <summary>面图层。</summary>
        Polygon = 5,

        /// <summary>文本图层。</summary>
        Text = 7,

        /// <summary>图像图层。</summary>
        Image = 81,

        /// <summary>MrSID图层。</summary>
        MrSID = 82,

        /// <summary>栅格图层。</summary>
        Grid = 83,

        /// <summary>DEM图层。</summary>
        DEM = 84,

        /// <summary>ECW图层。</summary>
        ECW = 85,

        /// <summary>WMS图层。</summary>
        WMS = 86,

        /// <summary>WCS图层。</summary>
        WCS = 87,

        /// <summary>CAD图层。</summary>
        CAD = 149,
    }
}
