// Stands in for DevAge.ComponentModel.ConvertingObjectEventArgs (DevAge library not available): a value being converted, which a handler may convert itself.
using System;

namespace DevAge.ComponentModel
{
    internal class ConvertingObjectEventArgs : EventArgs
    {
        public ConvertingObjectEventArgs(object value, Type destinationType)
        {
            Value = value;
            DestinationType = destinationType;
            ConvertingStatus = ConvertingStatus.Converting;
        }

        public object Value { get; set; }
        public Type DestinationType { get; set; }
        public ConvertingStatus ConvertingStatus { get; set; }
    }
}
