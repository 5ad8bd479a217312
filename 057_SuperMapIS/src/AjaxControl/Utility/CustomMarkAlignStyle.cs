namespace SuperMap.IS.AjaxControl.Utility
{
    /// <summary>
    /// 标记的对齐方式；以整数值发送到浏览器。
    /// </summary>
    public enum CustomMarkAlignStyle
    {
        /// <summary>以左下角对齐到标记的坐标</summary>
        bottomleft = 0,
        /// <summary>按给定的宽和高自定义</summary>
        custom = 1
    }
}
