using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 工作空间重命名事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    internal delegate void _WorkspaceRenamedCtrlActionEventHandler(object sender, _WorkspaceRenamedCtrlActionEventArgs e);

    
}
