// Stand-in for the native engine core's UGC.UGScaleAnimation (part 044): plain, no native engine behind it; each call gives the empty answer.
namespace UGC
{
    internal unsafe struct UGScaleAnimation
    {
        internal unsafe double GetEndScaleFactor() { return default; }
        internal unsafe double GetStartScaleFactor() { return default; }
        internal unsafe void SetEndScaleFactor(double p0) { }
        internal unsafe void SetStartScaleFactor(double p0) { }
    }
}
