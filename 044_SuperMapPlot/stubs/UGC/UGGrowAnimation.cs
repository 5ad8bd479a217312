// Stand-in for the native engine core's UGC.UGGrowAnimation (part 044): plain, no native engine behind it; each call gives the empty answer.
namespace UGC
{
    internal unsafe struct UGGrowAnimation
    {
        internal unsafe double GetEndLocation() { return default; }
        internal unsafe double GetStartLocation() { return default; }
        internal unsafe void SetEndLocation(double p0) { }
        internal unsafe void SetStartLocation(double p0) { }
    }
}
