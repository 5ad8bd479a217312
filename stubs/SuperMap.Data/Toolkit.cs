// Stand-in for the engine's SuperMap.Data.Toolkit: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Toolkit
    {
        public static bool IsDirectoryExisted(string p0, out string p1) { p1 = default; return default; }
        public static string GetAvailableFileName(string p0, string p1) { return default; }
        public static bool IsEscapeKeyDown() { return default; }
        internal static unsafe bool IsMouseWheel(void* p0) { return default; }
        internal static unsafe bool IsMButtonDown(void* p0) { return default; }
        internal static unsafe bool IsLButtonDown(void* p0) { return default; }
        public static int ChartLicenseState { get; set; }
        internal static unsafe bool IsMouseInControl(void* p0) { return default; }
        public static bool IsZero(double value, double tolerance) { return Math.Abs(value) <= tolerance; }
        public static bool IsZero(double value) { return IsZero(value, Environment.DefaultMaxEqualZeroPrecision); }
        public static global::SuperMap.Data.ProductType[] GetTrialLicenses() { return default; }
    }
}
