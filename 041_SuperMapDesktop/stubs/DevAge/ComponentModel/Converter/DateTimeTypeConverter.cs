// Stands in for DevAge.ComponentModel.Converter.DateTimeTypeConverter (DevAge library not available): DateTime to and from text with given formats.
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevAge.ComponentModel.Converter
{
    internal class DateTimeTypeConverter : DateTimeConverter
    {
        private readonly string m_format;
        private readonly string[] m_parseFormats;

        public DateTimeTypeConverter(string format, string[] parseFormats)
        {
            m_format = format;
            m_parseFormats = parseFormats;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text != null)
            {
                if (text.Trim().Length == 0)
                    return null;
                return DateTime.ParseExact(text.Trim(), m_parseFormats, culture, DateTimeStyles.AllowWhiteSpaces);
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is DateTime)
                return ((DateTime)value).ToString(m_format, culture);
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
