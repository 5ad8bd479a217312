namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 方向类型。
    /// </summary>
    public enum DirectionType
    {
        /// <summary>东向</summary>
        East = 0,

        /// <summary>南向</summary>
        South = 1,

        /// <summary>西向</summary>
        West = 2,

        /// <summary>北向</summary>
        North = 3,

        /// <summary>未定义方向。</summary>
        None = -1,
    }
}
