namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据转换对应的类型
    /// </summary>
    internal enum DataConversionType
    {
        /// <summary>
        /// Explicit values start at 1, so a zero DataConversionType matches no member.
        /// </summary>
        DCT_LINE_REGION = 1,      // 线面互转            
        DCT_REGION_LINE = 2,      // 面线互转  
        DCT_NETWORK_LINE = 3,     // 网线互转
        DCT_NETWORK_POINT = 4,    // 网点互转
        DCT_REGION_POINT = 5,     // 面点互转
        DCT_POINT_REGION = 6,     // 点面互转
        DCT_LINE_POINT = 7,       // 线点互转
        DCT_TEXT_POINT = 8,       // 文本->点
        DCT_TABULAR_POINT = 9,    // 表格->点
        DCT_CAD_GIS = 10,         // cad->GIS
        DCT_GIS_CAD = 11,          // GIS->cad
        DCT_FIELD_TEXT = 12,      // 字段->文本
        DCT_TEXT_FIELD = 13,       // 文本->字段
        DCT_2DPOINT_3DPOINT = 14, //2维点->3维地点
        DCT_3DPOINT_2DPOINT = 15, //3维点->2维地点
        DCT_2DLINE_3DLINE = 16, //2维线->3维线
        DCT_3DLINE_2DLINE = 17, //3维线->2维线
        DCT_2DREGION_3DREGION = 18, //2维面->3维面
        DCT_3DREGION_2DREGION = 19, //3维面->2维面
        /// <summary>
        /// Supports only a single conversion at a time.
        /// </summary>
        DCT_LINEM_LINE  = 20, //路由面路线 支持单一转换
        /// <summary>
        /// Supports only a one-to-one conversion.
        /// </summary>
        DCT_POINT_LINE  =21, //点线 支持单对单转换
    }
    

    /// <summary>
    /// 地形图比例尺
    /// </summary>
    internal enum MappingDataScale
    {
        /// <summary>
        /// Each value equals the scale denominator, so casting to int gives the number directly,
        /// e.g. S50000 gives 50000 for 1:50000.
        /// </summary>
        S1000000 = 1000000,
        S500000 = 500000,
        S250000 = 250000,
        S100000 = 100000,
        S50000 = 50000,
        S25000 = 25000,
        S10000 = 10000,
        S5000 = 5000,
        S2000 = 2000,
        S500 = 500,
    }

}
