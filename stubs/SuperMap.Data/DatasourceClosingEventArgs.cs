// Stand-in for the engine's SuperMap.Data.DatasourceClosingEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasourceClosingEventArgs : EventArgs
    {
        public Datasource Datasource { get; set; }
        public DatasourceClosingEventArgs(Datasource datasource, bool cancel) { Datasource = datasource; Cancel = cancel; }
        public bool Cancel { get; set; }
    }
}
