namespace SuperMap.Desktop
{
    /// <summary>
    /// 表示将要打开的网络结果量算窗口中的地图
    /// </summary>
    /// <param name="sender">窗口</param>
    /// <param name="e">事件参数</param>
    internal delegate void NetMapOpenedHandler(object sender, NetMapEventArgs e);
}
