// Stand-in for the engine's SuperMap.Data.DatasetCreatedEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetCreatedEventArgs : EventArgs
    {
        public string DatasetName { get; set; }
        public DatasetCreatedEventArgs(string datasetName) { DatasetName = datasetName; }
    }
}
