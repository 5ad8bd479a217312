// Stand-in for the engine's SuperMap.Data.DatasetDeletedEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetDeletedEventArgs : EventArgs
    {
        public string DatasetName { get; set; }
        public DatasetDeletedEventArgs(string datasetName) { DatasetName = datasetName; }
    }
}
