// Stand-in for the engine's SuperMap.Data.Convertor: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Convertor
    {
        public static global::System.Drawing.Color ToColor(object p0) { return default; }
        internal static object ToUGColor(global::System.Drawing.Color p0) { return default; }
        public static global::SuperMap.Data.ColorSpaceType ToColorSpaceType(object p0) { return default; }
        public static object ToImgColorSpace(global::SuperMap.Data.ColorSpaceType p0) { return default; }
        internal static object ToUGColorGradiemtType(global::SuperMap.Data.ColorGradientType p0) { return default; }
        internal static unsafe int[] ToInt32Array(void* p0) { return default; }
    }
}
