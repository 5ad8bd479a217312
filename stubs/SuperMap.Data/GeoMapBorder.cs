// Stand-in for the engine's SuperMap.Data.GeoMapBorder: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoMapBorder : Geometry
    {
        public GeoMapBorderType BorderType { get; set; }
        public GeoMapBorderFillType FillType { get; set; }
        public GeoMapBorderFillType CornerFillType { get; set; }
        public CornerFillStartMode CornerFillStartMode { get; set; }
        public FillDirectionType FillDirection { get; set; }
        public string FillImageFile { get; set; }
        public string CornerFillImageFile { get; set; }
        public string FillText { get; set; }
        public string CornerFillText { get; set; }
        public TextStyle FillTextStyle { get; set; } = new TextStyle();
        public TextStyle CornerFillTextStyle { get; set; } = new TextStyle();
        public System.Drawing.Color InFrameColor { get; set; }
        public int InFrameInterval { get; set; }
        public double InFrameWidth { get; set; }
        public GeoStyle InFrameStyle { get; set; } = new GeoStyle();
        public System.Drawing.Color InLineColor { get; set; }
        public int InLineInterval { get; set; }
        public double InLineWidth { get; set; }
        public GeoStyle InLineStyle { get; set; } = new GeoStyle();
        public System.Drawing.Color OutLineColor { get; set; }
        public int OutLineInterval { get; set; }
        public double OutLineWidth { get; set; }
        public GeoStyle OutLineStyle { get; set; } = new GeoStyle();
        public System.Drawing.Color OutFrameColor { get; set; }
        public int OutFrameInterval { get; set; }
        public double OutFrameWidth { get; set; }
        public GeoStyle OutFrameStyle { get; set; } = new GeoStyle();
    }
}
