// Stand-in for the native engine core's UGC.UGShowAnimation (part 044): plain, no native engine behind it; each call gives the empty answer.
namespace UGC
{
    internal unsafe struct UGShowAnimation
    {
        internal unsafe int GetShowEffect() { return default; }
        internal unsafe int GetShowState() { return default; }
        internal unsafe void SetShowEffect(int p0) { }
        internal unsafe void SetShowState(byte p0) { }
    }
}
