// Stand-in for the engine's SuperMap.Data.DatasetClosedEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void DatasetClosedEventHandler(object sender, DatasetClosedEventArgs e);
}
