// Stand-in for the engine's SuperMap.Data.DatasetRenamingEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetRenamingEventArgs : EventArgs
    {
        public DatasetRenamingEventArgs(string oldName, string newName, bool cancel) { OldName = oldName; NewName = newName; Cancel = cancel; }
        public string OldName { get; private set; }
        public string NewName { get; private set; }
        public bool Cancel { get; set; }
    }
}
