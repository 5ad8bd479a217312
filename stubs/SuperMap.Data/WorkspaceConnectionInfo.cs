// Stand-in for the engine's SuperMap.Data.WorkspaceConnectionInfo: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class WorkspaceConnectionInfo
    {
        public string Server { get; set; }
    }
}
