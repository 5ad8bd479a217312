// Stand-in for the engine's SuperMap.Data.WorkspaceConnectionInfo: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class WorkspaceConnectionInfo
    {
        internal void ClearObjectsManagedHandle() { }
        internal object ugcHandle { get; set; }
        public static global::SuperMap.Data.WorkspaceConnectionInfo CreateObjectsManagedInstance() { return default; }
        public void Reset(global::SuperMap.Data.WorkspaceConnectionInfo p0) { }
    }
}
