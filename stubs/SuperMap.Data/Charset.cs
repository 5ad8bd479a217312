// Stand-in for the engine's SuperMap.Data.Charset: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum Charset
    {
        UTF8,
        Default,
        ANSI,
        Arabic,
        Baltic,
        ChineseBIG5,
        Cyrillic,
        EastEurope,
        GB18030,
        Greek,
        Hangeul,
        Hebrew,
        ISO2022JP2,
        Johab,
        Korean,
        MAC,
        OEM,
        Russian,
        ShiftJIS,
        Symbol,
        Thai,
        Turkish,
        Unicode,
        UTF7,
        Vietnamese,
        Windows1252,
        XIA5,
        XIA5German,
        XIA5Norwegian,
        XIA5Swedish,
        // Other names of charsets above, as the desktop lists them (ASCII in ANSI's place, GB2312 beside GB18030): each has the name the core gives its charset.
        GB2312 = GB18030,
        ChineseBig5 = ChineseBIG5,
        ASCII = ANSI,
        Xia5 = XIA5,
        Xia5German = XIA5German,
        Xia5Norwegian = XIA5Norwegian,
        Xia5Swedish = XIA5Swedish,
        xIA5 = XIA5,
        xIA5German = XIA5German,
        xIA5Norwegian = XIA5Norwegian,
        xIA5Swedish = XIA5Swedish,
    }
}
