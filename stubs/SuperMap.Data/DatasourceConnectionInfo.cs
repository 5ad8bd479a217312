// Stand-in for the engine's SuperMap.Data.DatasourceConnectionInfo: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasourceConnectionInfo
    {
        internal IntPtr ugcHandle { get; set; }

        // Unset, the server is empty, as the engine's connection info gives it.
        public string Server { get; set; } = string.Empty;

        public DatasourceConnectionInfo()
        {
        }

        public DatasourceConnectionInfo(string server, string alias, string password)
        {
            this.Server = server;
            this.Alias = alias;
            this.Password = password;
        }

        // An owned copy that a setting keeps of the connection info that it is given.
        internal static DatasourceConnectionInfo CreateObjectsManagedInstance(bool isDisposable)
        {
            return new DatasourceConnectionInfo();
        }

        internal void Reset(DatasourceConnectionInfo other)
        {
            this.ugcHandle = other.ugcHandle;
            this.Server = other.Server;
        }

        internal void ClearObjectsManagedHandle()
        {
            this.ugcHandle = IntPtr.Zero;
        }
        public string Alias { get; set; }
        public string Password { get; set; }
        public EngineType EngineType { get; set; }
        public bool IsReadOnly { get; set; }
        public string Database { get; set; }
        public string Driver { get; set; }
        public string User { get; set; }
        public bool IsAutoConnect { get; set; }
        public bool IsOpenLinkTable { get; set; }
    }
}
