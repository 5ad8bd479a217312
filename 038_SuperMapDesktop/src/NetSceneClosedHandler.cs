namespace SuperMap.Desktop
{
    /// <summary>
    /// 表示将要关闭的网络结果量算窗口中的场景
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    internal delegate void NetSceneClosedHandler(object sender, NetSceneEventArgs e);
}
