// Stand-in for the engine's SuperMap.Data.DatasourceAliasModifiedEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasourceAliasModifiedEventArgs : EventArgs
    {
        public Datasource Datasource { get; set; }
    }
}
