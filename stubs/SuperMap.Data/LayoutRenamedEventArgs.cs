// Stand-in for the engine's SuperMap.Data.LayoutRenamedEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Data
{
    public class LayoutRenamedEventArgs : EventArgs
    {
        public LayoutRenamedEventArgs(string oldName, string newName) { OldName = oldName; NewName = newName; }
        public string OldName { get; }
        public string NewName { get; }
    }
}
