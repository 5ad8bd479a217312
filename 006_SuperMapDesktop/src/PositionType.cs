namespace SuperMap.Desktop
{
    /// <summary>
    /// 位移的类型状态。
    /// </summary>
    internal enum PositionType
    {
        /// <summary>
        /// 首项。
        /// </summary>
        First = 0,
        /// <summary>
        /// 向上一项。
        /// </summary>
        Up = 1,
        /// <summary>
        /// 向下一项。
        /// </summary>
        Down = 2,
        /// <summary>
        /// 尾项。
        /// </summary>
        Last = 3
    }
}
