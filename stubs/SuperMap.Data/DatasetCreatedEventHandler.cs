// Stand-in for the engine's SuperMap.Data.DatasetCreatedEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void DatasetCreatedEventHandler(object sender, DatasetCreatedEventArgs e);
}
