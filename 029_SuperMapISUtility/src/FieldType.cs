/*
 * Lists field data types by integer code. Every member has an explicit value and the values are
 * not contiguous, so an integer cast to FieldType keeps its meaning only while these numbers stay
 * as they are. An integer outside the list, such as 13, still casts without error but matches no
 * named member.
 */
namespace SuperMap.IS.Utility
{
    using System;

    /// <summary>
    /// 字段类型
    /// </summary>
    public enum FieldType
    {
        /// <summary><para>未定义</para></summary>
        Undefined = 0,
        /// <summary><para>布尔型</para></summary>
        Boolean = 1,
        /// <summary><para>Byte</para></summary>
        Byte = 2,
        /// <summary><para>Short</para></summary>
        Integer = 3,
        /// <summary><para>Long</para></summary>
        Long = 4,
        /// <summary><para>货币</para></summary>
        Currency = 5,
        /// <summary><para>浮点型</para></summary>
        Single = 6,
        /// <summary><para>双精度型</para></summary>
        Double = 7,
        /// <summary><para>日期时间型</para></summary>
        Date = 8,
        /// <summary><para>二进制型</para></summary>
        Binary = 9,
        /// <summary><para>小文本</para></summary>
        Text = 10,
        /// <summary><para>大二进制</para></summary>
        LongBinary = 11,
        /// <summary><para>大文本</para></summary>
        Memo = 12,
        /// <summary>
        /// The codes jump here from 12 to 18 and 19, and later to 127 and 129.
        /// </summary>
        Char = 18,
        Numeric = 19,
        /// <summary><para>时间类型</para></summary>
        Time = 22,
        Nchar = 127,
        /// <summary><para>几何对象型</para></summary>
        Geometry = 128,
        DgnLink = 129
    }
}
