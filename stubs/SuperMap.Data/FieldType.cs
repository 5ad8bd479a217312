// Stand-in for the engine's SuperMap.Data.FieldType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum FieldType
    {
        DOUBLE,
        Boolean,
        DateTime,
        Double,
        Byte,
        Int16,
        Int32,
        Int64,
        LongBinary,
        Char,
        Single,
        Text,
        WText,
    }
}
