// Stand-in for the engine's SuperMap.Data.Workspace: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Workspace
    {
        internal IntPtr ugcHandle { get; set; }
        public object ConnectionInfo { get; set; }
        public global::SuperMap.Data.WorkspaceClosedEventHandler Closed { get; set; }
        public bool IsModified { get; set; }
        public object Scenes { get; set; }
        public void Close() { }
        public object Type { get; set; }
        public bool Save() { return default; }
        public object Datasources { get; set; }
        public object Resources { get; set; }
        public object Layouts { get; set; }
        public object Maps { get; set; }
        public void Dispose() { }
    }
}
