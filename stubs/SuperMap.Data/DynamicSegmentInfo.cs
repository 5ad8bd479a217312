// Stand-in for the engine's SuperMap.Data.DynamicSegmentInfo: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DynamicSegmentInfo
    {
        // The datasets of a link are kept by the native engine, which this stand-in does not hold.
        public DatasetVector GetDataset(DynamicSegmentRole role) { return null; }
    }
}
