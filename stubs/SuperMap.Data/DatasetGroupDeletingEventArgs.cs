// Stand-in for the engine's SuperMap.Data.DatasetGroupDeletingEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetGroupDeletingEventArgs : EventArgs
    {
        public DatasetGroupDeletingEventArgs(string datasetGroupName)
        {
            DatasetGroupName = datasetGroupName;
        }

        public string DatasetGroupName { get; private set; }

        public bool Cancel { get; set; }
    }
}
