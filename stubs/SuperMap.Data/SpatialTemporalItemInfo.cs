// Stand-in for the engine's SuperMap.Data.SpatialTemporalItemInfo: one item of a spatio-temporal object, values kept as set.
using System;

namespace SuperMap.Data
{
    public class SpatialTemporalItemInfo
    {
        public string ItemKey { get; set; }
        public DateTime Time { get; set; }
        public string DatasetName { get; set; }
        public string SourceXml { get; set; }
    }
}
