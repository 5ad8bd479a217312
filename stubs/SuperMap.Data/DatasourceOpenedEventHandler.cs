// Stand-in for the engine's SuperMap.Data.DatasourceOpenedEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void DatasourceOpenedEventHandler(object sender, DatasourceOpenedEventArgs e);
}
