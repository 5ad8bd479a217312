// Stand-in for the engine's SuperMap.Data.GeoArtText: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Data
{
    public class GeoArtText : Geometry
    {
        public GeoArtText() { }
        public GeoArtText(Rectangle2D bounds, string text) { Bounds = bounds; Text = text; }
        public string Text { get; set; }
        public double Angle { get; set; }
        public GeoArtTextFillType FillType { get; set; }
        public double FontHeight { get; set; }
        public double FontWidth { get; set; }
        // A new art text is in the system's sans-serif font (one the machine has) until given a font.
        public string FontName { get; set; } = System.Drawing.FontFamily.GenericSansSerif.Name;
        public bool IsHollow { get; set; }
        public bool IsOverallScaling { get; set; }
        public bool IsShadow { get; set; }
        public bool IsVertical { get; set; }
        public bool Italic { get; set; }
        public GeoStyle PatternStyle { get; set; } = new GeoStyle();
        public System.Drawing.Color PenColor { get; set; }
        public GeoArtTextPenStyle PenStyle { get; set; }
        public double PenWidth { get; set; }
        public System.Drawing.Color ShadowColor { get; set; }
        public double ShadowOffsetX { get; set; }
        public double ShadowOffsetY { get; set; }
        private System.Drawing.Bitmap m_fillImage;
        public System.Drawing.Bitmap GetFillImage() { return m_fillImage; }
        public void SetFillImage(System.Drawing.Bitmap image) { m_fillImage = image; }
    }
}
