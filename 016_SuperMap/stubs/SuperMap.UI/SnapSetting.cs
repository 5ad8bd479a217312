// Stand-in for the engine's SuperMap.UI.SnapSetting: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class SnapSetting
    {
        public SnapSetting(global::SuperMap.UI.MapControl p0) { }
        // Takes over the given setting's values.
        public void Reset(global::SuperMap.UI.SnapSetting p0)
        {
            FixedAngle = p0.FixedAngle; FixedLength = p0.FixedLength; IsSnappedLineBroken = p0.IsSnappedLineBroken;
            MaxSnappedCount = p0.MaxSnappedCount; MinSnappedLength = p0.MinSnappedLength; Tolerance = p0.Tolerance;
            m_modes.Clear();
            foreach (var mode in p0.m_modes) { m_modes[mode.Key] = mode.Value; }
        }
        public double FixedAngle { get; set; }
        public double FixedLength { get; set; }
        public bool IsSnappedLineBroken { get; set; }
        public int MaxSnappedCount { get; set; }
        public int MinSnappedLength { get; set; }
        public int Tolerance { get; set; }
        // Snap settings of no map control, as the designer makes them.
        public SnapSetting() { }
        private readonly System.Collections.Generic.Dictionary<global::SuperMap.UI.SnapMode, bool> m_modes = new System.Collections.Generic.Dictionary<global::SuperMap.UI.SnapMode, bool>();
        // Whether snapping of the kind is on.
        public bool this[global::SuperMap.UI.SnapMode mode] { get { bool on; return m_modes.TryGetValue(mode, out on) && on; } set { m_modes[mode] = value; } }
    }
}
