namespace SuperMap.Desktop
{
    /// <summary>
    /// 表示将要关闭的网络结果量算窗口中的地图
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    internal delegate void NetMapClosedHandler(object sender, NetMapEventArgs e);
}
