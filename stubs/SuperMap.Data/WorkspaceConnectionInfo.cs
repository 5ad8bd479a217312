// Stand-in for the engine's SuperMap.Data.WorkspaceConnectionInfo: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class WorkspaceConnectionInfo
    {
        internal void ClearObjectsManagedHandle() { }
        internal IntPtr ugcHandle { get; set; }
        internal static global::SuperMap.Data.WorkspaceConnectionInfo CreateObjectsManagedInstance() { return new WorkspaceConnectionInfo(); }
        internal void Reset(global::SuperMap.Data.WorkspaceConnectionInfo p0) { Server = p0.Server; }
        public string Server { get; set; }
        public string Database { get; set; }
        public string Driver { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public string User { get; set; }
        public WorkspaceType Type { get; set; }
        public WorkspaceVersion Version { get; set; }
        public WorkspaceConnectionInfo(string server) { Server = server; }
        public WorkspaceConnectionInfo() { }
        public WorkspaceConnectionInfo(WorkspaceConnectionInfo info)
        {
            Server = info.Server;
            Database = info.Database;
            Driver = info.Driver;
            Name = info.Name;
            Password = info.Password;
            User = info.User;
            Type = info.Type;
            Version = info.Version;
        }
    }
}
