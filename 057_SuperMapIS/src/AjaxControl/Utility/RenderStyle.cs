namespace SuperMap.IS.AjaxControl.Utility
{
    /// <summary>
    /// 图层项的呈现样式
    /// </summary>
    public enum RenderStyle
    {
        Normal = 0,
        Disabled = 1,
        Hidden = 2
    }
}
