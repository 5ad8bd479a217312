// Stand-in for the engine's SuperMap.Data.DatasourceDisconnectedEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasourceDisconnectedEventArgs : EventArgs
    {
        public Datasource Datasource { get; set; }
    }
}
