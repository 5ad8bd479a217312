namespace SuperMap.Desktop
{
    /// <summary>
    /// 点、面的高程模式
    /// </summary>
    internal enum DesktopAltitudeMode
    {
        /// <summary>
        /// Clamp places the geometry on the ground. Absolute and Relative are measured from sea
        /// level and from the ground respectively.
        /// </summary>
        Clamp,
        Absolute,
        Relative
    }

    /// <summary>
    /// 模型的类型
    /// </summary>
    internal enum ModelType
    {
        /// <summary>
        /// 空模型
        /// </summary>
        non,
        /// <summary>
        /// 人
        /// </summary>
        person,
        /// <summary>
        /// 飞机
        /// </summary>
        plane,
        /// <summary>
        /// 汽车
        /// </summary>
        car,
        None
    }
}
