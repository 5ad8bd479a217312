// Stand-in for the engine's SuperMap.UI.WorkspaceTreeNodeDatasetVector: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class WorkspaceTreeNodeDatasetVector : WorkspaceTreeNodeDataset
    {
        public WorkspaceTreeNodeDatasetVector(DatasetVector dataset)
            : base(dataset, WorkspaceTreeNodeDataType.DatasetVector)
        {
        }

        public DatasetVector DatasetVector
        {
            get { return GetData() as DatasetVector; }
        }
    }
}
