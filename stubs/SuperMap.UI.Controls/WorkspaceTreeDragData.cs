// Stand-in for the engine's SuperMap.UI.WorkspaceTreeDragData: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    /// <summary>
    /// What a drag out of the workspace tree carries: the kind of the dragged node and the object it shows.
    /// </summary>
    public class WorkspaceTreeDragData
    {
        public WorkspaceTreeDragData(WorkspaceTreeNodeDataType dataType, object data)
        {
            DataType = dataType;
            Data = data;
        }

        public WorkspaceTreeNodeDataType DataType { get; private set; }

        public object Data { get; private set; }
    }
}
