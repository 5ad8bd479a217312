/*
 * Holds one histogram segment's range limits, its minimum and maximum values, and a count.
 */
namespace SuperMap.Desktop
{
    class HistogramSegmentInfo
    {
        public double RangeMaxValue { get; set; }
        public double RangeMinValue { get; set; }
        public double MaxValue { get; set; }
        public double MinValue { get; set; }
        public int Count { get; set; }
    }
}
