// Stand-in for the engine's SuperMap.Data.Convertor: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Convertor
    {
        // A native colour keeps red in the low byte, then green, blue and alpha.
        public static global::System.Drawing.Color ToColor(uint p0) { return global::System.Drawing.Color.FromArgb((int)(p0 >> 24), (int)(p0 & 0xFF), (int)((p0 >> 8) & 0xFF), (int)((p0 >> 16) & 0xFF)); }
        internal static uint ToUGColor(global::System.Drawing.Color p0) { return (uint)(p0.R | (p0.G << 8) | (p0.B << 16) | (p0.A << 24)); }
        public static global::SuperMap.Data.ColorSpaceType ToColorSpaceType(int p0) { return (global::SuperMap.Data.ColorSpaceType)p0; }
        public static int ToImgColorSpace(global::SuperMap.Data.ColorSpaceType p0) { return (int)p0; }
        internal static int ToUGColorGradiemtType(global::SuperMap.Data.ColorGradientType p0) { return (int)p0; }
        internal static unsafe int[] ToInt32Array(void* p0) { return new int[0]; }
        internal static global::SuperMap.Data.Charset ToCharset(int p0) { return (global::SuperMap.Data.Charset)p0; }
        internal static int ToUGCCharset(global::SuperMap.Data.Charset p0) { return (int)p0; }
    }
}
