// Stand-in for the engine's SuperMap.Data.DatasetsDeletingAllEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetsDeletingAllEventArgs : EventArgs
    {
    }
}
