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

        /// <summary>
        /// Builds the dataset nodes again from the datasource's datasets.
        /// </summary>
        public void UpdateChildNode()
        {
            this.Nodes.Clear();
            foreach (Dataset dataset in Datasource.Datasets)
            {
                this.Nodes.Add(WorkspaceTree.CreateNodeDataset(dataset));
            }
        }

        public override void UpdateNodeText()
        {
            this.Text = Datasource.Alias;
        }
    }
}
