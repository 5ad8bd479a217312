// Stands in for the engine's cut and fill result (SuperMap.Analyst.SpatialAnalyst.CutFillResult).
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public class CutFillResult
    {
        public double CutArea { get; set; }

        public double CutVolume { get; set; }

        public double FillArea { get; set; }

        public double FillVolume { get; set; }

        public double RemainderArea { get; set; }

        public DatasetGrid CutFillGridResult { get; set; }
    }
}
