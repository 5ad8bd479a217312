// Stand-in for the engine's SuperMap.Data.DatasourceClosedEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void DatasourceClosedEventHandler(object sender, DatasourceClosedEventArgs e);
}
