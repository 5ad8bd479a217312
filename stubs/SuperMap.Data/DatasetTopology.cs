// Stand-in for the engine's SuperMap.Data.DatasetTopology: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class DatasetTopology : Dataset
    {
        public DatasetVector ErrorRegionDataset { get; set; }
        public DatasetVector ErrorLineDataset { get; set; }
        public DatasetVector ErrorPointDataset { get; set; }
    }
}
