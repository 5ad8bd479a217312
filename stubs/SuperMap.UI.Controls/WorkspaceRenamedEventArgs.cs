// Stand-in for the engine's SuperMap.UI.WorkspaceRenamedEventArgs: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class WorkspaceRenamedEventArgs : EventArgs
    {
        public WorkspaceRenamedEventArgs(string oldName, string newName)
        {
            OldName = oldName;
            NewName = newName;
        }

        public string OldName { get; private set; }

        public string NewName { get; private set; }
    }
}
