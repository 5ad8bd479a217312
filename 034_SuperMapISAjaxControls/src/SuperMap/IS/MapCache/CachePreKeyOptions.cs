/*
 * Bit flags, each a distinct power of two, selecting parts that a cache pre-key skips.
 */
namespace SuperMap.IS.MapCache
{
    using Microsoft.CSharp;
    using System;
    using System.CodeDom;
    using System.CodeDom.Compiler;
    using System.Security.Cryptography;
    using SuperMap.IS.AjaxControls;
    using SuperMap.IS.WebLib;

    [Flags]

    internal enum CachePreKeyOptions
    {
        /// <summary>
        /// Flags combine with |, so SkipMapScale | SkipThemes equals 5.
        /// </summary>
        None = 0,
        SkipMapScale =  0x1,
        SkipMinMaxScales = 0x2,
        SkipThemes = 4,
        SkipStyles =  0x8,
        SkipDisplayFilters = 0x10,
        SkipImageFormat = 0x20,
        SkipRasterOpaqueRate = 0x40,
    }
}
