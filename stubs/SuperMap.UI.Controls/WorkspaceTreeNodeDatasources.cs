// Stand-in for the engine's SuperMap.UI.WorkspaceTreeNodeDatasources: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class WorkspaceTreeNodeDatasources : WorkspaceTreeNodeBase
    {
        public WorkspaceTreeNodeDatasources(Datasources datasources)
            : base(global::SuperMap.UI.Controls.Properties.Resources.String_Datasources, datasources, WorkspaceTreeNodeDataType.Datasources)
        {
        }

        public Datasources Datasources
        {
            get { return GetData() as Datasources; }
        }
    }
}
