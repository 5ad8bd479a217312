// Stand-in for the engine's SuperMap.UI.WorkspaceTreeNodeDatasetGrid: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class WorkspaceTreeNodeDatasetGrid : WorkspaceTreeNodeDataset
    {
        public WorkspaceTreeNodeDatasetGrid(DatasetGrid dataset)
            : base(dataset, WorkspaceTreeNodeDataType.DatasetGrid)
        {
        }

        public DatasetGrid DatasetGrid
        {
            get { return GetData() as DatasetGrid; }
        }
    }
}
