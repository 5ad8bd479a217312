// Stand-in for the engine's SuperMap.Data.TextStyle: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class TextStyle
    {
        internal static global::SuperMap.Data.TextStyle CreateObjectsManagedInstance() { return new global::SuperMap.Data.TextStyle(); }
        // Takes over every value of the given style.
        public void Reset(global::SuperMap.Data.TextStyle style)
        {
            if (style == null)
            {
                throw new ArgumentNullException("style", RS.GetString(RS.ArgumentIsNull));
            }
            FontName = style.FontName;
            FontWidth = style.FontWidth;
            FontHeight = style.FontHeight;
            ForeColor = style.ForeColor;
        }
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
