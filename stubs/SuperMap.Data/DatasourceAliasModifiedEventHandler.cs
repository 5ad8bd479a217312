// Stand-in for the engine's SuperMap.Data.DatasourceAliasModifiedEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void DatasourceAliasModifiedEventHandler(object sender, DatasourceAliasModifiedEventArgs e);
}
