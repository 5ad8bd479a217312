// Stand-in for the engine's SuperMap.Data.DatasourceCreatedEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasourceCreatedEventArgs : EventArgs
    {
        public Datasource Datasource { get; set; }
    }
}
