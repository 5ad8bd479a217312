// Stand-in for the engine's SuperMap.Data.DatasourceClosedEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasourceClosedEventArgs : EventArgs
    {
        public Datasource Datasource { get; set; }
        public string Alias { get; set; }
    }
}
