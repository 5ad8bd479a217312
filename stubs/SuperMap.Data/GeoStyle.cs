// Stand-in for the engine's SuperMap.Data.GeoStyle: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoStyle
    {
        internal static global::SuperMap.Data.GeoStyle CreateObjectsManagedInstance() { return new global::SuperMap.Data.GeoStyle(); }
        // Takes over every value of the given style.
        public void Reset(global::SuperMap.Data.GeoStyle style)
        {
            if (style == null)
            {
                throw new ArgumentNullException("style", RS.GetString(RS.ArgumentIsNull));
            }
            LineWidth = style.LineWidth;
            LineSymbolID = style.LineSymbolID;
            MarkerSymbolID = style.MarkerSymbolID;
            FillSymbolID = style.FillSymbolID;
            FillBackColor = style.FillBackColor; FillBackOpaque = style.FillBackOpaque; FillForeColor = style.FillForeColor; LineColor = style.LineColor; FillOpaqueRate = style.FillOpaqueRate; FillGradientMode = style.FillGradientMode; FillGradientAngle = style.FillGradientAngle; FillGradientOffsetRatioX = style.FillGradientOffsetRatioX; FillGradientOffsetRatioY = style.FillGradientOffsetRatioY; MarkerAngle = style.MarkerAngle; MarkerSize = style.MarkerSize;
        }
        // A style's handle leads back to it (the engine's themes take styles by handle).
        private IntPtr m_handle;
        internal IntPtr ugcHandle { get { if (m_handle == IntPtr.Zero) { m_handle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak)); } return m_handle; } set { m_handle = value; } }
        internal static GeoStyle FromHandle(IntPtr handle) { return handle == IntPtr.Zero ? null : System.Runtime.InteropServices.GCHandle.FromIntPtr(handle).Target as GeoStyle; }
        internal void ClearHandle() { }
        public double LineWidth { get; set; }
        public int LineSymbolID { get; set; }
        public int MarkerSymbolID { get; set; }
        public int FillSymbolID { get; set; }
        public global::System.Drawing.Color FillForeColor { get; set; }
        public global::System.Drawing.Color LineColor { get; set; }
        public int FillOpaqueRate { get; set; }
        public Size2D MarkerSize { get; set; }
        public double MarkerAngle { get; set; }
        public GeoStyle() { }
        public GeoStyle(GeoStyle style) { Reset(style); FillBackColor = style.FillBackColor; FillBackOpaque = style.FillBackOpaque; FillForeColor = style.FillForeColor; LineColor = style.LineColor; FillOpaqueRate = style.FillOpaqueRate; FillGradientMode = style.FillGradientMode; FillGradientAngle = style.FillGradientAngle; FillGradientOffsetRatioX = style.FillGradientOffsetRatioX; FillGradientOffsetRatioY = style.FillGradientOffsetRatioY; MarkerAngle = style.MarkerAngle; MarkerSize = style.MarkerSize; }
        public GeoStyle Clone() { return new GeoStyle(this); }
        public void Dispose() { }
        public global::System.Drawing.Color FillBackColor { get; set; }
        public bool FillBackOpaque { get; set; }
        public double FillGradientAngle { get; set; }
        public FillGradientMode FillGradientMode { get; set; }
        public int FillGradientOffsetRatioX { get; set; }
        public int FillGradientOffsetRatioY { get; set; }
        // Takes the values that a style's XML holds, as ToXML writes them; false when the text is no style.
        public bool FromXML(string xml) { return StyleXml.FromXML(this, xml); }
        public void SetSymbolFill(SymbolFill symbol) { FillSymbolID = symbol == null ? 0 : symbol.ID; }
        public void SetSymbolLine(SymbolLine symbol) { LineSymbolID = symbol == null ? 0 : symbol.ID; }
        public void SetSymbolMarker(SymbolMarker symbol) { MarkerSymbolID = symbol == null ? 0 : symbol.ID; }
        // The style as XML: an attribute for each settable property.
        public string ToXML() { return StyleXml.ToXML(this); }
    }
}
