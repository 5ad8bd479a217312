// Stand-in for the engine's SuperMap.UI.SnapSetting: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class SnapSetting
    {
        public SnapSetting(global::SuperMap.UI.MapControl p0) { }
        public void Reset(global::SuperMap.UI.SnapSetting p0) { }
        public double FixedAngle { get; set; }
        public double FixedLength { get; set; }
        public bool IsSnappedLineBroken { get; set; }
        public int MaxSnappedCount { get; set; }
        public int MinSnappedLength { get; set; }
        public int Tolerance { get; set; }
        // Snap settings of no map control, as the designer makes them.
        public SnapSetting() { }
    }
}
