// Stand-in for the engine's SuperMap.UI.WorkspaceTreeNodeDataset: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class WorkspaceTreeNodeDataset : WorkspaceTreeNodeBase
    {
        public WorkspaceTreeNodeDataset(Dataset dataset, WorkspaceTreeNodeDataType dataType)
            : base(dataset.Name, dataset, dataType)
        {
        }

        public Dataset Dataset
        {
            get { return GetData() as Dataset; }
        }

        public override void UpdateNodeText()
        {
            this.Text = Dataset.Name;
        }
    }
}
