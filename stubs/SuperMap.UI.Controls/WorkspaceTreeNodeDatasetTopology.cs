// Stand-in for the engine's SuperMap.UI.WorkspaceTreeNodeDatasetTopology: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class WorkspaceTreeNodeDatasetTopology : WorkspaceTreeNodeDataset
    {
        public WorkspaceTreeNodeDatasetTopology(DatasetTopology dataset)
            : base(dataset, WorkspaceTreeNodeDataType.DatasetTopology)
        {
        }

        public DatasetTopology DatasetTopology
        {
            get { return GetData() as DatasetTopology; }
        }
    }
}
