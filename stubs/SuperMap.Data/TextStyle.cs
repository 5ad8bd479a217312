// Stand-in for the engine's SuperMap.Data.TextStyle: plain, only the members that callers use.
using System;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Linq;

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
        // The style as XML: an attribute for each settable property, its value as the property's type converter writes it (a colour by name or "r, g, b").
        public string ToXML()
        {
            XElement element = new XElement("TextStyle");
            foreach (PropertyInfo p in typeof(TextStyle).GetProperties())
            {
                if (p.CanWrite) { element.SetAttributeValue(p.Name, TypeDescriptor.GetConverter(p.PropertyType).ConvertToInvariantString(p.GetValue(this, null))); }
            }
            return element.ToString();
        }
        // Takes the values that a style's XML holds, as ToXML writes them; false when the text is no style.
        public bool FromXML(string xml)
        {
            if (string.IsNullOrEmpty(xml)) { return false; }
            XElement element;
            try { element = XElement.Parse(xml); }
            catch (System.Xml.XmlException) { return false; }
            if (element.Name != "TextStyle") { return false; }
            foreach (XAttribute attribute in element.Attributes())
            {
                PropertyInfo p = typeof(TextStyle).GetProperty(attribute.Name.LocalName);
                if (p != null && p.CanWrite) { p.SetValue(this, TypeDescriptor.GetConverter(p.PropertyType).ConvertFromInvariantString(attribute.Value), null); }
            }
            return true;
        }
    }
}
