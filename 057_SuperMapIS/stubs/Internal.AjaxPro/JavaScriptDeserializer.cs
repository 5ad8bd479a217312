// Stands in for the part of the AjaxPro library that the code calls beyond its own Internal.AjaxPro files:
// reads the JSON text that the browser script sends into an object of the given type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace Internal.AjaxPro
{
    internal static class JavaScriptDeserializer
    {
        /// <summary>
        /// Parses the JSON text and fills a new object of the type: object members go to the public instance fields
        /// (and the properties marked with AjaxPropertyAttribute) of the same name; members the type lacks are skipped.
        /// Enums take their number or their name. Empty text gives null.
        /// </summary>
        public static object Deserialize(string json, Type type)
        {
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            object parsed = new System.Web.Script.Serialization.JavaScriptSerializer { MaxJsonLength = int.MaxValue }.DeserializeObject(json);
            return Convert(parsed, type, null);
        }

        /// <summary>
        /// As above, but objects are filled into the given ones (array items into the items at the same index), so
        /// members the text leaves out keep their values. Empty text gives the given object.
        /// </summary>
        public static object Deserialize(string json, Type type, object existing)
        {
            if (string.IsNullOrEmpty(json))
            {
                return existing;
            }
            object parsed = new System.Web.Script.Serialization.JavaScriptSerializer { MaxJsonLength = int.MaxValue }.DeserializeObject(json);
            return Convert(parsed, type, existing);
        }

        private static object Convert(object value, Type type)
        {
            return Convert(value, type, null);
        }

        private static object Convert(object value, Type type, object existing)
        {
            if (value == null)
            {
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            }
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(object))
            {
                return value;
            }
            if (type.IsEnum)
            {
                return value is string ? Enum.Parse(type, (string)value, true) : Enum.ToObject(type, value);
            }
            if (type == typeof(DateTime))
            {
                return value is DateTime ? value : DateTime.Parse(value.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            }
            if (type == typeof(string) || type.IsPrimitive || type == typeof(decimal))
            {
                return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            if (type.IsArray)
            {
                IList items = (IList)value;
                Array array = Array.CreateInstance(type.GetElementType(), items.Count);
                for (int i = 0; i < items.Count; i++)
                {
                    Array old = existing as Array;
                    array.SetValue(Convert(items[i], type.GetElementType(), old != null && i < old.Length ? old.GetValue(i) : null), i);
                }
                return array;
            }
            IDictionary<string, object> members = value as IDictionary<string, object>;
            if (members == null)
            {
                throw new InvalidCastException("A " + value.GetType().Name + " value cannot be read as " + type.FullName + ".");
            }
            object result = existing ?? Activator.CreateInstance(type, true);
            foreach (KeyValuePair<string, object> member in members)
            {
                FieldInfo field = type.GetField(member.Key, BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                {
                    field.SetValue(result, Convert(member.Value, field.FieldType));
                    continue;
                }
                PropertyInfo property = type.GetProperty(member.Key, BindingFlags.Public | BindingFlags.Instance);
                if (property != null && property.CanWrite && property.IsDefined(typeof(AjaxPropertyAttribute), true))
                {
                    property.SetValue(result, Convert(member.Value, property.PropertyType), null);
                }
            }
            return result;
        }
    }
}
