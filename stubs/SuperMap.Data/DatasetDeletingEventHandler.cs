// Stand-in for the engine's SuperMap.Data.DatasetDeletingEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void DatasetDeletingEventHandler(object sender, DatasetDeletingEventArgs e);
}
