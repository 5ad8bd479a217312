// Stand-in helper for the engine's style XML: a style written as XML, an attribute for each settable property (as TextStyle's XML is), and read back.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Xml.Linq;

namespace SuperMap.Data
{
    internal static class StyleXml
    {
        // The element is named after the style's type; a value as its type converter writes it, a size or point as "a, b", texts joined by "|".
        internal static string ToXML(object style)
        {
            XElement element = new XElement(style.GetType().Name);
            foreach (PropertyInfo p in style.GetType().GetProperties())
            {
                if (p.CanWrite) { element.SetAttributeValue(p.Name, ToText(p.GetValue(style, null))); }
            }
            return element.ToString();
        }

        // Takes the values that the XML holds, as ToXML writes them; false when the text is no style of this type.
        internal static bool FromXML(object style, string xml)
        {
            if (string.IsNullOrEmpty(xml)) { return false; }
            XElement element;
            try { element = XElement.Parse(xml); }
            catch (System.Xml.XmlException) { return false; }
            if (element.Name != style.GetType().Name) { return false; }
            foreach (XAttribute attribute in element.Attributes())
            {
                PropertyInfo p = style.GetType().GetProperty(attribute.Name.LocalName);
                if (p != null && p.CanWrite) { p.SetValue(style, FromText(p.PropertyType, attribute.Value), null); }
            }
            return true;
        }

        private static string ToText(object value)
        {
            if (value is Size2D) { Size2D size = (Size2D)value; return string.Format(CultureInfo.InvariantCulture, "{0:R}, {1:R}", size.Width, size.Height); }
            if (value is Point2D) { Point2D point = (Point2D)value; return string.Format(CultureInfo.InvariantCulture, "{0:R}, {1:R}", point.X, point.Y); }
            if (value is string[]) { return string.Join("|", (string[])value); }
            return value == null ? null : TypeDescriptor.GetConverter(value.GetType()).ConvertToInvariantString(value);
        }

        private static object FromText(Type type, string text)
        {
            if (type == typeof(string[])) { return text.Split('|'); }
            if (type != typeof(Size2D) && type != typeof(Point2D)) { return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text); }
            string[] values = text.Split(',');
            double a = double.Parse(values[0], CultureInfo.InvariantCulture), b = double.Parse(values[1], CultureInfo.InvariantCulture);
            return type == typeof(Size2D) ? (object)new Size2D(a, b) : new Point2D(a, b);
        }
    }
}
