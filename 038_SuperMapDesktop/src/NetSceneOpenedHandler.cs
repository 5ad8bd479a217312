namespace SuperMap.Desktop
{
    /// <summary>
    /// 表示将要打开的网络结果量算窗口中的场景
    /// </summary>
    /// <param name="sender">窗口</param>
    /// <param name="e">事件参数</param>
    internal delegate void NetSceneOpenedHandler(object sender, NetSceneEventArgs e);
}
