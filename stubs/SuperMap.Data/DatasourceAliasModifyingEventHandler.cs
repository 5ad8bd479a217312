// Stand-in for the engine's SuperMap.Data.DatasourceAliasModifyingEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void DatasourceAliasModifyingEventHandler(object sender, DatasourceAliasModifyingEventArgs e);
}
