// Stand-in for the engine's SuperMap.Data.DatasourceConnectionInfo: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasourceConnectionInfo
    {
        public string Server { get; set; }
    }
}
