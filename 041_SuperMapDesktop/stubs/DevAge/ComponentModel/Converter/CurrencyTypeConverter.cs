// Stands in for DevAge.ComponentModel.Converter.CurrencyTypeConverter (DevAge library not available): a number to and from currency text.
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevAge.ComponentModel.Converter
{
    internal class CurrencyTypeConverter : TypeConverter
    {
        private readonly Type m_type;

        public CurrencyTypeConverter(Type type)
        {
            m_type = type;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text != null)
            {
                decimal number = decimal.Parse(text, NumberStyles.Currency, culture ?? CultureInfo.CurrentCulture);
                return Convert.ChangeType(number, m_type, culture);
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value != null && !(value is string))
                return Convert.ToDecimal(value, culture).ToString("C", culture ?? CultureInfo.CurrentCulture);
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
