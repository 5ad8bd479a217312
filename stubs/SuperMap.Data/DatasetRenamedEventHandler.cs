// Stand-in for the engine's SuperMap.Data.DatasetRenamedEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void DatasetRenamedEventHandler(object sender, DatasetRenamedEventArgs e);
}
