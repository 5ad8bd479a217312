// Stand-in for the engine's SuperMap.Analyst.SpatialAnalyst.CalibrateOptions: the settings part 013's calibrate step sets, kept as set.
using System;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public class CalibrateOptions
    {
        public string ErrorInfoField { get; set; }
        public CalibrateMode RouteCalibrationMode { get; set; }
        public double Tolerance { get; set; }
        public Unit ToleranceUnit { get; set; }
        public bool RetainingAllRoutes { get; set; }
        public bool IgnoringGaps { get; set; }
    }
}
