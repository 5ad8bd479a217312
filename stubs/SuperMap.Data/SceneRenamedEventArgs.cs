// Stand-in for the engine's SuperMap.Data.SceneRenamedEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SceneRenamedEventArgs : EventArgs
    {
        public SceneRenamedEventArgs(string oldName, string newName) { OldName = oldName; NewName = newName; }
        public string OldName { get; private set; }
        public string NewName { get; private set; }
    }
}
