// Stand-in for the engine's SuperMap.Data.DatasetRenamingEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetRenamingEventArgs : EventArgs
    {
        public string OldName { get; set; }
        public string NewName { get; set; }
        public bool Cancel { get; set; }
    }
}
