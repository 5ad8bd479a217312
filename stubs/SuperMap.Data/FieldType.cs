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
        Date,
        WChar,
        Blob,
        NTChar,
        BINARY,
        SINGLE,
        INT16,
        INT32,
        INT64,
        DATETIME,
        BOOLEAN,
        BYTE,
        CHAR,
        WTEXT,
        DEFAULT,
        GEOMETRY,
        GEOMETRY3D,
        GRID,
        IMAGE,
        LONGBINARY,
        LOOSE,
        NONE,
        TABLE,
        TEXT,
        Geometry,
    }
}
