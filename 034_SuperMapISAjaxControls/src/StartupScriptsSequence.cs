namespace SuperMap.IS.AjaxControls
{
    /// <summary>
    /// 地图控件启动脚本的槽（MapControl._startScripts 的下标）。图层控件用槽 1，缩略图控件用槽 3，
    /// 放大镜控件用槽 4，导航控件用槽 5，图层右键菜单用槽 9。
    /// </summary>
    internal enum StartupScriptsSequence
    {
        CreateScaleBarControl = 6
    }
}
