// Stand-in for the engine's SuperMap.Data.DatasourceOpenedEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasourceOpenedEventArgs : EventArgs
    {
        public Datasource Datasource { get; set; }
    }
}
