namespace SuperMap.Desktop
{
    /// <summary>
    /// 表示使用网络分析控件设置地物三维样式时的事件处理程序
    /// </summary>
    /// <param name="sender">事件发送者</param>
    /// <param name="e">事件参数:<see cref="NetStyle3DChangedEventArgs"/></param>
    internal delegate void NetStyle3DChangedEventHandler(object sender, NetStyle3DChangedEventArgs e);
}
