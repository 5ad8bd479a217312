// Stand-in for the engine's SuperMap.UI.WorkspaceRenamedEventHandler: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public delegate void WorkspaceRenamedEventHandler(object sender, WorkspaceRenamedEventArgs e);
}
