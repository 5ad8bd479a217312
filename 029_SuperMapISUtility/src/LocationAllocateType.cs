namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 选址分配分析的类型。
    /// </summary>
    public enum LocationAllocateType
    {
        /// <summary>
        /// 未定义分析类型。
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// 最小总需求量。
        /// </summary>
        MinDistance = 1,

        /// <summary>
        /// 最大覆盖范围。
        /// </summary>
        MaxCover = 2,

        /// <summary>
        /// 最小影响（分配）。
        /// </summary>
        MinDistPower = 3,

        /// <summary>
        /// 最大供给量。
        /// </summary>
        MaxAttend = 4,
    }
}
