// Stand-in for the engine's SuperMap.Data.DatasetTypeConvertor: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    internal class DatasetTypeConvertor
    {
        internal static global::SuperMap.Data.DatasetType ToDatasetType(int p0) { return (global::SuperMap.Data.DatasetType)p0; }
        internal static int ToUGDatasetType(global::SuperMap.Data.DatasetType p0, bool p1) { return (int)p0; }
    }
}
