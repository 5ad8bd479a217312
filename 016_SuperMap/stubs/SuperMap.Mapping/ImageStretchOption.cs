// Stand-in for the members of SuperMap.Mapping.ImageStretchOption that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class ImageStretchOption
    {
        public double StandardDeviationStretchFactor { get; set; }
        public double GaussianStretchRatioFactor { get; set; }
        public bool IsGaussianStretchMiddleFactor { get; set; }
        public global::System.Collections.Generic.List<global::System.Collections.Generic.List<int>> StandardHistograms { get; set; }
        public double PercentClipRedBandMaxValue { get; set; }
        public double PercentClipRedBandMinValue { get; set; }
        public double PercentClipGreenBandMaxValue { get; set; }
        public double PercentClipGreenBandMinValue { get; set; }
        public double PercentClipBlueBandMaxValue { get; set; }
        public double PercentClipBlueBandMinValue { get; set; }
        public double PercentClipMaxPercent { get; set; }
        public double PercentClipMinPercent { get; set; }
    }
}
