// Stand-in for the engine's SuperMap.Data.DatasetClosedEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetClosedEventArgs : EventArgs
    {
    }
}
