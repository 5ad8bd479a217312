// Stand-in for the engine's SuperMap.UI.VectorizationSetting: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public unsafe class VectorizationSetting
    {
        internal void* ugcHandle { get; set; }
        public Layer RasterLayer { get; set; }
        public bool AutoPan { get; set; }
        public global::System.Drawing.Color BackgroundColor { get; set; }
        public int ColorTolerance { get; set; }
        public double Filter { get; set; }
        public int Smoothness { get; set; }
        // A new setting holds a native object of its own, as the engine's does, so a map control takes it.
        public VectorizationSetting() { ugcHandle = NativeObject.New(); }
        // A copy of another setting's values.
        public VectorizationSetting(VectorizationSetting setting) : this() { RasterLayer = setting.RasterLayer; AutoPan = setting.AutoPan; BackgroundColor = setting.BackgroundColor; ColorTolerance = setting.ColorTolerance; Filter = setting.Filter; Smoothness = setting.Smoothness; }
    }
}
