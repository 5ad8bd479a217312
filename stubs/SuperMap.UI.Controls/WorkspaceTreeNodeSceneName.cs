// Stand-in for the engine's SuperMap.UI.WorkspaceTreeNodeSceneName: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class WorkspaceTreeNodeSceneName : WorkspaceTreeNodeBase
    {
        public WorkspaceTreeNodeSceneName(string text, object data)
            : base(text, data, WorkspaceTreeNodeDataType.Scene)
        {
        }
    }
}
