// Stand-in for the engine's SuperMap.UI.WorkspaceTreeNodeDatasource: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class WorkspaceTreeNodeDatasource : WorkspaceTreeNodeBase
    {
        public WorkspaceTreeNodeDatasource(Datasource datasource)
            : base(datasource.Alias, datasource, WorkspaceTreeNodeDataType.Datasource)
        {
        }

        public Datasource Datasource
        {
            get { return GetData() as Datasource; }
        }

        public override void UpdateNodeText()
        {
            this.Text = Datasource.Alias;
        }
    }
}
