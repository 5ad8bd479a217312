// Stands in for DevAge.ComponentModel.Validator.ValidatorTypeConverter (DevAge library not available): an IValidator built on a TypeConverter.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace DevAge.ComponentModel.Validator
{
    internal class ValidatorTypeConverter : IValidator
    {
        private Type m_valueType;
        private TypeConverter m_typeConverter;
        private bool m_allowNull = true;

        public ValidatorTypeConverter()
            : this(typeof(string))
        {
        }

        public ValidatorTypeConverter(Type type)
        {
            m_valueType = type;
            m_typeConverter = type == null ? null : TypeDescriptor.GetConverter(type);
        }

        public event EventHandler Changed;
        public event ConvertingObjectEventHandler ConvertingValueToObject;
        public event ConvertingObjectEventHandler ConvertingValueToDisplayString;

        public Type ValueType
        {
            get { return m_valueType; }
            set { m_valueType = value; OnChanged(); }
        }

        public TypeConverter TypeConverter
        {
            get { return m_typeConverter; }
            set { m_typeConverter = value; OnChanged(); }
        }

        public bool AllowNull
        {
            get { return m_allowNull; }
            set { m_allowNull = value; OnChanged(); }
        }

        public object DefaultValue { get; set; }
        public ICollection StandardValues { get; set; }
        public bool StandardValuesExclusive { get; set; }
        public string NullDisplayString { get; set; }

        public CultureInfo CultureInfo
        {
            get { return CultureInfo.CurrentCulture; }
        }

        private string TypeName
        {
            get { return m_valueType == null ? string.Empty : m_valueType.Name; }
        }

        protected void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        public virtual bool IsStringConversionSupported()
        {
            return m_typeConverter != null && m_typeConverter.CanConvertFrom(typeof(string)) && m_typeConverter.CanConvertTo(typeof(string));
        }

        public virtual string ValueToString(object value)
        {
            if (value == null || value is DBNull)
                return string.Empty;
            if (m_typeConverter != null && m_typeConverter.CanConvertTo(typeof(string)))
                return m_typeConverter.ConvertToString(null, CultureInfo, value);
            return value.ToString();
        }

        public virtual string ValueToDisplayString(object value)
        {
            ConvertingObjectEventArgs e = new ConvertingObjectEventArgs(value, typeof(string));
            if (ConvertingValueToDisplayString != null)
                ConvertingValueToDisplayString(this, e);
            if (e.ConvertingStatus == ConvertingStatus.Completed)
                return e.Value == null ? string.Empty : e.Value.ToString();
            if (e.ConvertingStatus == ConvertingStatus.Error)
                throw new ConversionErrorException("string", Convert.ToString(value));
            if (value == null || value is DBNull)
                return NullDisplayString ?? string.Empty;
            return ValueToString(value);
        }

        public virtual object ObjectToValue(object value)
        {
            ConvertingObjectEventArgs e = new ConvertingObjectEventArgs(value, m_valueType);
            if (ConvertingValueToObject != null)
                ConvertingValueToObject(this, e);
            if (e.ConvertingStatus == ConvertingStatus.Completed)
                return e.Value;
            if (e.ConvertingStatus == ConvertingStatus.Error)
                throw new ConversionErrorException(TypeName, Convert.ToString(value));
            value = e.Value;
            if (value == null || value is DBNull || (value is string && ((string)value).Length == 0 && m_valueType != typeof(string)))
            {
                if (m_allowNull)
                    return null;
                throw new ConversionErrorException(TypeName, string.Empty);
            }
            if (m_valueType == null || m_valueType.IsInstanceOfType(value))
                return value;
            if (m_typeConverter != null && m_typeConverter.CanConvertFrom(value.GetType()))
                return m_typeConverter.ConvertFrom(null, CultureInfo, value);
            return Convert.ChangeType(value, m_valueType, CultureInfo);
        }

        public bool IsValidObject(object value, out object convertedValue)
        {
            try
            {
                convertedValue = ObjectToValue(value);
                if (StandardValuesExclusive && StandardValues != null && convertedValue != null)
                {
                    foreach (object standard in StandardValues)
                        if (object.Equals(standard, convertedValue))
                            return true;
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                convertedValue = null;
                return false;
            }
        }

        public bool IsValidObject(object value)
        {
            object converted;
            return IsValidObject(value, out converted);
        }
    }
}
