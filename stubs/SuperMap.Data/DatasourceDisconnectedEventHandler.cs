// Stand-in for the engine's SuperMap.Data.DatasourceDisconnectedEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void DatasourceDisconnectedEventHandler(object sender, DatasourceDisconnectedEventArgs e);
}
