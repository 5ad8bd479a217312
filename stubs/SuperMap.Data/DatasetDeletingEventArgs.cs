// Stand-in for the engine's SuperMap.Data.DatasetDeletingEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetDeletingEventArgs : EventArgs
    {
        public string DatasetName { get; set; }
        public bool Cancel { get; set; }
        public DatasetDeletingEventArgs(string datasetName, bool cancel) { DatasetName = datasetName; Cancel = cancel; }
    }
}
