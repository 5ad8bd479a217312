namespace SuperMap.Desktop
{
    /// <summary>
    /// 图层种类
    /// 对应GB2006中层级的DescribeType属性（制图综合库的属性）
    /// </summary>
    public enum FeatureType
    {
        /// <summary>
        ///未定义 
        /// </summary>
        Undefined,
        /// <summary>
        /// 水上基础设施（特征地物点）
        /// </summary>
        BaseLocation,
        /// <summary>
        /// 河流水渠
        /// </summary>
        River, 
        /// <summary>
        /// 居民地及附属设施
        /// </summary>
        SettlementPlaceAndFacilities, 
        /// <summary>
        /// 交通
        /// </summary>
        Transportation,
        /// <summary>
        /// 管线
        /// </summary>
        PipleLine,
        /// <summary>
        /// 境界与政区
        /// </summary>
        BoundaryAndPolitical,
        /// <summary>
        /// 地貌
        /// </summary>
        Landform,
        /// <summary>
        /// 植被与土质
        /// </summary>
        VegetationAndSoilProperty,
        TEXT
    }

    /// <summary>
    /// GB2006 is the first member and so the default value of this type.
    /// </summary>
    internal enum WizardIndex
    {
        SetScaleAndSelectData,
        PreProcess,
        MatchAndCheck,
        RanderMap
    }

    internal enum GBType
    {
        GB2006,
        GB1992 
    }

    /// <summary>
    /// Each member's value is the scale denominator, so casting to int gives 1000000 for S1000000,
    /// meaning 1:1,000,000. A larger value means a smaller-scale map.
    /// </summary>
    internal enum MappingDataScale : int
    {
        S1000000 = 1000000,
        S250000 = 250000,
        S50000 = 50000,
        S10000 = 10000,
        S5000 = 5000,
        S2000 = 2000,
        S500 = 500,
    }
}
