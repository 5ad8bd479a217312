// Stand-in for the engine's SuperMap.Data.DynamicSegmentManager: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DynamicSegmentManager
    {
        public static DynamicSegmentInfo[] GetDynamicSegmentInfos(global::SuperMap.Data.DatasetVector p0) { return new DynamicSegmentInfo[0]; }
        public static bool RemoveDynamicSegmentInfos(global::SuperMap.Data.DatasetVector p0) { return false; }
        public static DynamicSegmentInfo[] GetAllDynamicSegmentInfos(global::SuperMap.Data.Datasource p0) { return new DynamicSegmentInfo[0]; }
    }
}
