// Stands in for DevAge.ComponentModel.Validator.IValidator (DevAge library not available): converts and checks the values an editor shows.
using System;

namespace DevAge.ComponentModel.Validator
{
    internal interface IValidator
    {
        event EventHandler Changed;
        bool AllowNull { get; set; }
        Type ValueType { get; set; }
        System.Collections.ICollection StandardValues { get; set; }
        bool IsStringConversionSupported();
        string ValueToString(object value);
        string ValueToDisplayString(object value);
        object ObjectToValue(object value);
        bool IsValidObject(object value, out object convertedValue);
    }
}
