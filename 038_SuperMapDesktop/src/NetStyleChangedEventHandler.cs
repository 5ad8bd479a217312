using SuperMap.Mapping;
using SuperMap.Analyst.NetworkAnalyst;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 表示设置结点样式时的事件处理程序
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    internal delegate void NetStyleChangedEventHandler(object sender, NetStyleChangedEventArgs e);
}
