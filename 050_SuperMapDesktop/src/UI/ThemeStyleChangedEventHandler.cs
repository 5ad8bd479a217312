using System;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// ThemeStyle变化前触发的事件
    /// 如用户不接受新的风格更改，可直接设置CancelEvent.Cancel=true
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void ThemeStyleChangingEventHandler(System.Object sender, ThemeStyleChangingEventArgs args);

    /// <summary>
    /// ThemeStyle变化后触发的事件
    /// 如用户不接受新的风格更改，方向回退至老的风格样式
    /// 可通过获取ThemeStyleChangedEventArgs的OldThemesStyle和NewThemeStyle区分
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public delegate void ThemeStyleChangedEventHandler(System.Object sender, ThemeStyleChangedEventArgs args);
}
