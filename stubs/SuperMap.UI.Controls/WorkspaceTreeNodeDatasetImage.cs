// Stand-in for the engine's SuperMap.UI.WorkspaceTreeNodeDatasetImage: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class WorkspaceTreeNodeDatasetImage : WorkspaceTreeNodeDataset
    {
        public WorkspaceTreeNodeDatasetImage(DatasetImage dataset)
            : base(dataset, WorkspaceTreeNodeDataType.DatasetImage)
        {
        }

        public DatasetImage DatasetImage
        {
            get { return GetData() as DatasetImage; }
        }
    }
}
