// Stand-in for the engine's SuperMap.UI.WorkspaceTreeNodeMapName: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class WorkspaceTreeNodeMapName : WorkspaceTreeNodeBase
    {
        public WorkspaceTreeNodeMapName(string text, object data)
            : base(text, data, WorkspaceTreeNodeDataType.Map)
        {
        }
    }
}
