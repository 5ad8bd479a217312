// Stand-in for the native engine core's UGC.UGRotateAnimation (part 044): plain, no native engine behind it; each call gives the empty answer.
namespace UGC
{
    internal unsafe struct UGRotateAnimation
    {
        internal unsafe UGC.UGRotateDirection GetRotateDirection() { return default; }
        internal unsafe void SetRotateDirection(UGC.UGRotateDirection p0) { }
    }
}
