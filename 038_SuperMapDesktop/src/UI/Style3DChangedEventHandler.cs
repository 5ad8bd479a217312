namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 表示设置样式时的事件处理程序
    /// </summary>
    /// <param name="sender">事件发送者</param>
    /// <param name="e">事件参数:<see cref="Style3DChangedEventArgs"/></param>
    internal delegate void Style3DChangedEventHandler(object sender, Style3DChangedEventArgs e);
}
