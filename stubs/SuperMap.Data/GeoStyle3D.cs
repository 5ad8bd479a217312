// Stand-in for the engine's SuperMap.Data.GeoStyle3D: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoStyle3D
    {
        public int FillSymbolID { get; set; }
        public int LineSymbolID { get; set; }
        public int MarkerSymbolID { get; set; }
        public global::System.Drawing.Color MarkerColor { get; set; }
        public global::System.Drawing.Color LineColor { get; set; }
        public double LineWidth { get; set; }
        public global::System.Drawing.Color FillForeColor { get; set; }
        public AltitudeMode AltitudeMode { get; set; }
        public GeoStyle3D Clone() { return (GeoStyle3D)MemberwiseClone(); }
        public double MarkerSize { get; set; }
        public GeoStyle3D() { }
        public GeoStyle3D(GeoStyle3D style) { if (style == null) { throw new ArgumentNullException("style"); } GeoStyle3D copy = style.Clone(); FillSymbolID = copy.FillSymbolID; LineSymbolID = copy.LineSymbolID; MarkerSymbolID = copy.MarkerSymbolID; MarkerColor = copy.MarkerColor; LineColor = copy.LineColor; LineWidth = copy.LineWidth; FillForeColor = copy.FillForeColor; AltitudeMode = copy.AltitudeMode; FillBackColor = copy.FillBackColor; FillGradientAngle = copy.FillGradientAngle; FillGradientMode = copy.FillGradientMode; FillGradientOffsetRatioX = copy.FillGradientOffsetRatioX; FillGradientOffsetRatioY = copy.FillGradientOffsetRatioY; FillMode = copy.FillMode; IsMarker3D = copy.IsMarker3D; Marker3DScaleX = copy.Marker3DScaleX; Marker3DScaleY = copy.Marker3DScaleY; Marker3DScaleZ = copy.Marker3DScaleZ; MarkerAnchorPoint = copy.MarkerAnchorPoint; MarkerFile = copy.MarkerFile; MarkerScale = copy.MarkerScale; MarkerSize = copy.MarkerSize; SideTextureFiles = copy.SideTextureFiles; TopTextureFile = copy.TopTextureFile; ExtendedHeight = copy.ExtendedHeight; BottomAltitude = copy.BottomAltitude; TilingU = copy.TilingU; TilingV = copy.TilingV; TopTilingU = copy.TopTilingU; TopTilingV = copy.TopTilingV; TextureRepeatMode = copy.TextureRepeatMode; TopTextureRepeatMode = copy.TopTextureRepeatMode; }
        public global::System.Drawing.Color FillBackColor { get; set; }
        public double FillGradientAngle { get; set; }
        public FillGradientMode FillGradientMode { get; set; }
        public int FillGradientOffsetRatioX { get; set; }
        public int FillGradientOffsetRatioY { get; set; }
        public FillMode3D FillMode { get; set; }
        public bool IsMarker3D { get; set; }
        public double Marker3DScaleX { get; set; } = 1;
        public double Marker3DScaleY { get; set; } = 1;
        public double Marker3DScaleZ { get; set; } = 1;
        public Point2D MarkerAnchorPoint { get; set; }
        public string MarkerFile { get; set; } = string.Empty;
        public double MarkerScale { get; set; } = 1;
        public string[] SideTextureFiles { get; set; } = new string[] { string.Empty };
        public string TopTextureFile { get; set; } = string.Empty;
        // Takes the values that a style's XML holds, as ToXML writes them; false when the text is no style.
        public bool FromXML(string xml) { return StyleXml.FromXML(this, xml); }
        public double ExtendedHeight { get; set; }
        public double BottomAltitude { get; set; }
        public void Dispose() { }
        public double Marker3DRotateX { get; set; }
        public double Marker3DRotateY { get; set; }
        public double Marker3DRotateZ { get; set; }
        public double TilingU { get; set; }
        public double TilingV { get; set; }
        // The style as XML: an attribute for each settable property.
        public string ToXML() { return StyleXml.ToXML(this); }
        public double TopTilingU { get; set; }
        public double TopTilingV { get; set; }
        public TextureRepeatMode TextureRepeatMode { get; set; }
        public TextureRepeatMode TopTextureRepeatMode { get; set; }
        public bool IsFiletEnabled { get; set; }
        public bool IsMarkerSizeFixed { get; set; }
        public bool IsTessellated { get; set; }
        public MarkerBillboardMode MarkerBillboardMode { get; set; }
        public int TubeSides { get; set; }
    }
}
