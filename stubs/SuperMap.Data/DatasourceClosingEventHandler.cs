// Stand-in for the engine's SuperMap.Data.DatasourceClosingEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void DatasourceClosingEventHandler(object sender, DatasourceClosingEventArgs e);
}
