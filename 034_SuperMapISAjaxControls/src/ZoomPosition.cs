namespace SuperMap.IS.AjaxControls
{
    /// <summary>
    /// ZoomPosition表示比例尺位置
    /// </summary>
    public enum ZoomPosition
    {
        /// <summary>
        /// 竖直显示
        /// </summary>
        Vertical = 0,
        /// <summary>
        /// 水平显示
        /// </summary>
        Horizontal = 1
    }
}
