// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.BasicStatisticsAnalystResult: plain, the values that callers read.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public class BasicStatisticsAnalystResult
    {
        internal BasicStatisticsAnalystResult(double min, double max, double mean, double standardDeviation)
        {
            Min = min;
            Max = max;
            Mean = mean;
            StandardDeviation = standardDeviation;
        }

        public double Min { get; private set; }
        public double Max { get; private set; }
        public double Mean { get; private set; }
        public double StandardDeviation { get; private set; }
    }
}
