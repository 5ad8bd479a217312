// Stand-in for the engine's SuperMap.Data.DatasetDeletedEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void DatasetDeletedEventHandler(object sender, DatasetDeletedEventArgs e);
}
