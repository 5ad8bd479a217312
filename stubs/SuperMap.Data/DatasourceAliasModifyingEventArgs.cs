// Stand-in for the engine's SuperMap.Data.DatasourceAliasModifyingEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasourceAliasModifyingEventArgs : EventArgs
    {
        public Datasource Datasource { get; set; }
    }
}
