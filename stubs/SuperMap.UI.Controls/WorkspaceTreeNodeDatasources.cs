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

        /// <summary>
        /// The node of the datasource with the given alias, or null.
        /// </summary>
        public WorkspaceTreeNodeDatasource this[string alias]
        {
            get
            {
                foreach (TreeNode node in this.Nodes)
                {
                    WorkspaceTreeNodeDatasource nodeDatasource = node as WorkspaceTreeNodeDatasource;
                    if (nodeDatasource != null && string.Equals(nodeDatasource.Datasource.Alias, alias, StringComparison.OrdinalIgnoreCase))
                    {
                        return nodeDatasource;
                    }
                }
                return null;
            }
        }

        public Datasources Datasources
        {
            get { return GetData() as Datasources; }
        }
    }
}
