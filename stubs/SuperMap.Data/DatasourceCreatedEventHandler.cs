// Stand-in for the engine's SuperMap.Data.DatasourceCreatedEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void DatasourceCreatedEventHandler(object sender, DatasourceCreatedEventArgs e);
}
