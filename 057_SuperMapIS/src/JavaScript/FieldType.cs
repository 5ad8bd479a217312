namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 字段类型，发送到浏览器时的形式。与 SuperMap.IS.Utility.FieldType 按数值互相转换，两者的编号一致。
    /// </summary>
    public enum FieldType
    {
        Undefined = 0,
        Boolean = 1,
        Byte = 2,
        Integer = 3,
        Long = 4,
        Currency = 5,
        Single = 6,
        Double = 7,
        Date = 8,
        Binary = 9,
        Text = 10,
        LongBinary = 11,
        Memo = 12,
        Char = 18,
        Numeric = 19,
        Time = 22,
        Nchar = 127,
        Geometry = 128,
        DgnLink = 129
    }
}
