// Stand-in for the engine's SuperMap.Data.DatasetsDeletingAllEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void DatasetsDeletingAllEventHandler(object sender, DatasetsDeletingAllEventArgs e);
}
