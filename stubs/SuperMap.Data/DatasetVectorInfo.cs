// Stand-in for the engine's SuperMap.Data.DatasetVectorInfo: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetVectorInfo
    {
        public string Name { get; set; }
        public DatasetType Type { get; set; }
        public EncodeType EncodeType { get; set; }
        public DatasetVectorInfo() { }
        public DatasetVectorInfo(string name, DatasetType type) { Name = name; Type = type; }
    }
}
