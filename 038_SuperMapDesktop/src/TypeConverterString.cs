/*
 * A property-grid string converter that shows a boolean-convertible value as one of two resource
 * strings, using or not using, with no list of standard values.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using SuperMap.Desktop.Properties;
using SuperMap.Analyst.NetworkAnalyst;


namespace SuperMap.Desktop
{
    internal class TypeConverterString : StringConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return true;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string strReturn = NetworkAnalystResources.String_IsNotUsing;
            // Convert.ToBoolean turns null into false, giving the not-using text. It parses "True"
            // or "False" strings and throws FormatException for other strings.
            bool isUsing = Convert.ToBoolean(value);
            if (isUsing)
            {
                strReturn = NetworkAnalystResources.String_IsUsing;
            }

            return strReturn;
        }
    }
}
