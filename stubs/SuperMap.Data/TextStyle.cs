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
        public TextStyle() { }
        public TextStyle(TextStyle style) { if (style == null) { throw new ArgumentNullException("style"); } TextStyle copy = (TextStyle)style.MemberwiseClone(); Reset(copy); FontName = copy.FontName; FontWidth = copy.FontWidth; FontHeight = copy.FontHeight; ForeColor = copy.ForeColor; IsSizeFixed = copy.IsSizeFixed; Alignment = copy.Alignment; BackColor = copy.BackColor; Outline = copy.Outline; AlignmentString = copy.AlignmentString; BackOpaque = copy.BackOpaque; Bold = copy.Bold; FontScale = copy.FontScale; Italic = copy.Italic; ItalicAngle = copy.ItalicAngle; OpaqueRate = copy.OpaqueRate; Rotation = copy.Rotation; Shadow = copy.Shadow; Strikeout = copy.Strikeout; Underline = copy.Underline; Weight = copy.Weight; }
        public TextStyle Clone() { return new TextStyle(this); }
        public void Dispose() { }
        public StringAlignment AlignmentString { get; set; }
        public bool BackOpaque { get; set; }
        public bool Bold { get; set; }
        public double FontScale { get; set; } = 1;
        public bool Italic { get; set; }
        public double ItalicAngle { get; set; }
        public int OpaqueRate { get; set; }
        public double Rotation { get; set; }
        public bool Shadow { get; set; }
        public bool Strikeout { get; set; }
        public bool Underline { get; set; }
        public int Weight { get; set; }
        // Reading and writing a style as XML needs the engine: the stand-in reads nothing and writes an empty string.
        public bool FromXML(string xml) { return false; }
        public string ToXML() { return string.Empty; }
    }
}
