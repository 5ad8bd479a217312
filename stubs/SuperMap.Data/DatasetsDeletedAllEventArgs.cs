// Stand-in for the engine's SuperMap.Data.DatasetsDeletedAllEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetsDeletedAllEventArgs : EventArgs
    {
        public int Count { get; set; }
        public DatasetsDeletedAllEventArgs(int count) { Count = count; }
    }
}
