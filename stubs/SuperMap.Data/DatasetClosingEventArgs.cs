// Stand-in for the engine's SuperMap.Data.DatasetClosingEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetClosingEventArgs : EventArgs
    {
        public Dataset Dataset { get; set; }
    }
}
