namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 字符集
    /// </summary>
    public enum Charset
    {
        /// <summary>ANSI 字符集.</summary>
        ANSI = 0,

        /// <summary>默认字符集.</summary>
        Default = 1,

        /// <summary>SYMBOL 字符集.</summary>
        Symbol = 2,

        /// <summary>IA5 字符集.</summary>
        IA5 = 3,

        /// <summary>IA5 德文字符集.</summary>
        IA5German = 4,

        /// <summary>IA5 瑞典字符集.</summary>
        IA5Swedish = 5,

        /// <summary>IA5 挪威文字符集.</summary>
        IA5Norwegian = 6,

        /// <summary>UTF7.</summary>
        UTF7 = 7,

        /// <summary>UTF32.</summary>
        UTF32 = 8,

        /// <summary>UTF32BE.</summary>
        UTF32BE = 9,

        /// <summary>MAC.</summary>
        MAC = 77,

        /// <summary>SHIFT_JIS 字符集.</summary>
        ShiftJIS = 128,

        /// <summary>韩文字符集.</summary>
        Korean = 131,

        /// <summary>Unicode 字符集.</summary>
        Unicode = 132,

        /// <summary>Unicode big endian 字符集.</summary>
        UnicodeBE = 133,

        /// <summary>GB2312 字符集.</summary>
        GB2312 = 134,

        /// <summary>Cyrillic 字符集.</summary>
        Cyrillic = 135,

        /// <summary>台湾繁体中文 BIG 字符集.</summary>
        ChineseBIG5 = 136,

        /// <summary>Windows1252.</summary>
        Windows1252 = 137,

        /// <summary>希腊文字符集.</summary>
        Greek = 161,

        /// <summary>土耳其文字符集.</summary>
        Turkish = 162,

        /// <summary>越南文字符集.</summary>
        Vietnamese = 163,

        /// <summary>希伯来文字符集.</summary>
        Hebrew = 177,

        /// <summary>阿拉伯文字符集.</summary>
        Arabic = 178,

        /// <summary>Baltic 字符集.</summary>
        Baltic = 186,

        /// <summary>Russian 字符集.</summary>
        Russian = 204,

        /// <summary>泰文字符集.</summary>
        Thai = 222,

        /// <summary>东欧字符集.</summary>
        EastEurope = 238,

        /// <summary>OEM 字符集.</summary>
        OEM = 255,
    }
}
