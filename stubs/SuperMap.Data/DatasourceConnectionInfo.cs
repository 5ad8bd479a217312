// Stand-in for the engine's SuperMap.Data.DatasourceConnectionInfo: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasourceConnectionInfo
    {
        internal void ClearObjectsManagedHandle() { }
        internal IntPtr ugcHandle { get; set; }
        internal static global::SuperMap.Data.DatasourceConnectionInfo CreateObjectsManagedInstance(bool p0) { return new DatasourceConnectionInfo(); }
        internal void Reset(global::SuperMap.Data.DatasourceConnectionInfo p0) { Server = p0.Server; }
        public string Server { get; set; }
    }
}
