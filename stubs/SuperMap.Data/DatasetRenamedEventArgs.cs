// Stand-in for the engine's SuperMap.Data.DatasetRenamedEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetRenamedEventArgs : EventArgs
    {
        public string NewName { get; set; }
        public string OldName { get; set; }
    }
}
