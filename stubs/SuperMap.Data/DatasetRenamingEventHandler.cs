// Stand-in for the engine's SuperMap.Data.DatasetRenamingEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void DatasetRenamingEventHandler(object sender, DatasetRenamingEventArgs e);
}
