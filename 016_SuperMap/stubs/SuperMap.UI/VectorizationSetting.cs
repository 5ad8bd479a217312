// Stand-in for the engine's SuperMap.UI.VectorizationSetting: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public class VectorizationSetting
    {
        internal object ugcHandle { get; set; }
        public object RasterLayer { get; set; }
        public object AutoPan { get; set; }
        public global::System.Drawing.Color BackgroundColor { get; set; }
        public object ColorTolerance { get; set; }
        public object Filter { get; set; }
        public object Smoothness { get; set; }
    }
}
