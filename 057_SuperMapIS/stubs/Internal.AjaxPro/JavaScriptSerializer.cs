// Stands in for the part of the AjaxPro library that the code calls beyond its own Internal.AjaxPro files:
// writes a CLR value as the JSON text that the browser script reads.
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace Internal.AjaxPro
{
    internal static class JavaScriptSerializer
    {
        private static readonly IJavaScriptConverter[] s_converters = { new DataRowViewConverter() };

        /// <summary>
        /// null, strings, booleans, numbers (invariant culture), enums (as their numbers), dates (as ISO strings),
        /// dictionaries (as objects), lists (as arrays); any other object is written with its public instance fields
        /// and the properties marked with AjaxPropertyAttribute.
        /// </summary>
        public static string Serialize(object o)
        {
            StringBuilder sb = new StringBuilder();
            Serialize(o, sb);
            return sb.ToString();
        }

        private static void Serialize(object o, StringBuilder sb)
        {
            if (o == null || o is DBNull)
            {
                sb.Append("null");
                return;
            }
            Type type = o.GetType();
            foreach (IJavaScriptConverter converter in s_converters)
            {
                if (converter.SerializableTypes != null && Array.IndexOf(converter.SerializableTypes, type) >= 0)
                {
                    sb.Append(converter.Serialize(o));
                    return;
                }
            }
            if (o is string || o is char || o is Guid)
            {
                sb.Append('"').Append(JavaScriptUtil.QuoteString(o.ToString())).Append('"');
            }
            else if (o is bool)
            {
                sb.Append((bool)o ? "true" : "false");
            }
            else if (type.IsEnum)
            {
                sb.Append(Convert.ToInt64(o, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
            }
            else if (o is double || o is float)
            {
                double d = Convert.ToDouble(o, CultureInfo.InvariantCulture);
                sb.Append(double.IsNaN(d) || double.IsInfinity(d) ? "null" : d.ToString("R", CultureInfo.InvariantCulture));
            }
            else if (type.IsPrimitive || o is decimal)
            {
                sb.Append(((IConvertible)o).ToString(CultureInfo.InvariantCulture));
            }
            else if (o is DateTime)
            {
                sb.Append('"').Append(((DateTime)o).ToString("o", CultureInfo.InvariantCulture)).Append('"');
            }
            else if (o is IDictionary)
            {
                sb.Append('{');
                bool first = true;
                foreach (DictionaryEntry entry in (IDictionary)o)
                {
                    if (!first) sb.Append(',');
                    first = false;
                    sb.Append('"').Append(JavaScriptUtil.QuoteString(Convert.ToString(entry.Key, CultureInfo.InvariantCulture))).Append("\":");
                    Serialize(entry.Value, sb);
                }
                sb.Append('}');
            }
            else if (o is IEnumerable)
            {
                sb.Append('[');
                bool first = true;
                foreach (object item in (IEnumerable)o)
                {
                    if (!first) sb.Append(',');
                    first = false;
                    Serialize(item, sb);
                }
                sb.Append(']');
            }
            else
            {
                sb.Append('{');
                bool first = true;
                foreach (MemberInfo member in type.GetMembers(BindingFlags.Public | BindingFlags.Instance))
                {
                    FieldInfo field = member as FieldInfo;
                    PropertyInfo property = member as PropertyInfo;
                    object value;
                    if (field != null)
                    {
                        value = field.GetValue(o);
                    }
                    else if (property != null && property.CanRead && property.GetIndexParameters().Length == 0
                        && property.IsDefined(typeof(AjaxPropertyAttribute), true))
                    {
                        value = property.GetValue(o, null);
                    }
                    else
                    {
                        continue;
                    }
                    if (!first) sb.Append(',');
                    first = false;
                    sb.Append('"').Append(member.Name).Append("\":");
                    Serialize(value, sb);
                }
                sb.Append('}');
            }
        }
    }
}
