// Stand-in for the engine's SuperMap.Data.DatasetClosingEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void DatasetClosingEventHandler(object sender, DatasetClosingEventArgs e);
}
