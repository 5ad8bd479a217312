// Stand-in for the engine's SuperMap.Data.TextStyle: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class TextStyle
    {
        internal static global::SuperMap.Data.TextStyle CreateObjectsManagedInstance() { return new global::SuperMap.Data.TextStyle(); }
        public void Reset(global::SuperMap.Data.TextStyle p0) { }
        internal IntPtr ugcHandle { get; set; }
        internal void ClearHandle() { }
        public string FontName { get; set; }
        public double FontWidth { get; set; }
        public double FontHeight { get; set; }
        public global::System.Drawing.Color ForeColor { get; set; }
        public bool IsSizeFixed { get; set; }
        public TextAlignment Alignment { get; set; }
        public global::System.Drawing.Color BackColor { get; set; }
        public bool Outline { get; set; }
    }
}
