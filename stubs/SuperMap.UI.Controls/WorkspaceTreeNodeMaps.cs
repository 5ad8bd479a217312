// Stand-in for the engine's SuperMap.UI.WorkspaceTreeNodeMaps (the workspace tree's maps node): plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class WorkspaceTreeNodeMaps : WorkspaceTreeNodeBase
    {
        public WorkspaceTreeNodeMaps(Maps maps)
            : base(global::SuperMap.UI.Controls.Properties.Resources.String_Maps, maps, WorkspaceTreeNodeDataType.Maps)
        {
        }

        public Maps Maps { get { return GetData() as Maps; } }
    }
}
