// Stand-in for the engine's SuperMap.UI.WorkspaceTreeNodeLayoutName: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class WorkspaceTreeNodeLayoutName : WorkspaceTreeNodeBase
    {
        public WorkspaceTreeNodeLayoutName(string text, object data)
            : base(text, data, WorkspaceTreeNodeDataType.Layout)
        {
        }
    }
}
