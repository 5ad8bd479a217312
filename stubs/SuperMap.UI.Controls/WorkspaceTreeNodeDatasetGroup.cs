// Stand-in for the engine's SuperMap.UI.WorkspaceTreeNodeDatasetGroup: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class WorkspaceTreeNodeDatasetGroup : WorkspaceTreeNodeBase
    {
        public WorkspaceTreeNodeDatasetGroup(DatasetGroup datasetGroup)
            : base(datasetGroup.Name, datasetGroup, WorkspaceTreeNodeDataType.DatasetGroup)
        {
        }

        public DatasetGroup DatasetGroup
        {
            get { return GetData() as DatasetGroup; }
        }
    }
}
