namespace SuperMap.Desktop
{
    /// <summary>
    /// 飞行模式
    /// </summary>
    internal enum DesktopFlyingMode
    {
        /// <summary>
        /// 定点飞行
        /// </summary>
        FlyingTo,
        /// <summary>
        /// 连续飞行
        /// </summary>
        FlyingPlay,
        /// <summary>
        /// 空中巡游
        /// </summary>
        FlyingCircle
    }
}
