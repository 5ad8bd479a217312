namespace SuperMap.Desktop
{
    using System;

    /// <summary>
    /// SuperMap 服务类型
    /// </summary>
    [Flags]
    internal enum ServicesType
    {
        /// <summary>
        /// 无服务
        /// </summary>
        NONE = 0,
        /// <summary>
        /// 地图服务
        /// </summary>
        RESTMAP = 2,
        /// <summary>
        /// 数据服务
        /// </summary>
        RESTDATA = 1,
        /// <summary>
        /// 三维服务
        /// </summary>
        RESTREALSPACE = 4,
        /// <summary>
        /// 空间分析服务
        /// </summary>
        RESTSPATIALANALYST = 8,
        /// <summary>
        /// 交通换乘服务
        /// </summary>
        RESTTRAFFICTRANSFERANALYST = 32,
        /// <summary>
        /// 交通网络分析服务
        /// </summary>
        RESTTRANSPORTATIONANALYST = 16,
        /// <summary>
        /// WCS 1.1.1 服务
        /// </summary>
        WCS111 = 64,
        /// <summary>
        /// WCS 1.1.2 服务
        /// </summary>
        WCS112 = 128,
        /// <summary>
        /// WFS 1.0.0 服务
        /// </summary>
        WFS100 = 0x100,
        /// <summary>
        /// WMS 1.1.1 服务
        /// </summary>
        WMS111 = 0x200,
        /// <summary>
        /// WMS 1.3.0 服务
        /// </summary>
        WMS130 = 0x400,
        /// <summary>
        /// WMTS 1.0.0 服务
        /// </summary>
        WMTS100 = 0x800,
        /// <summary>
        /// WMTS China 服务
        /// </summary>
        WMTSCHINA = 0x1000,
        /// <summary>
        /// WPS 1.0.0 服务
        /// </summary>
        WPS100 = 0x2000
    }
}
