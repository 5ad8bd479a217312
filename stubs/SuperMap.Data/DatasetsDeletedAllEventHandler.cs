// Stand-in for the engine's SuperMap.Data.DatasetsDeletedAllEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void DatasetsDeletedAllEventHandler(object sender, DatasetsDeletedAllEventArgs e);
}
