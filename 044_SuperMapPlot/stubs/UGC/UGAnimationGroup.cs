// Stand-in for the native engine core's UGC.UGAnimationGroup (part 044): plain, no native engine behind it; each call gives the empty answer.
namespace UGC
{
    internal unsafe struct UGAnimationGroup
    {
        internal unsafe double GetDuration() { return default; }
        internal unsafe double GetStartTime() { return default; }
        internal unsafe int GetState() { return default; }
        internal unsafe UGC.UGAnimationGO* GetAnimation(int p0) { return default; }
        internal unsafe int GetAnimationCount() { return default; }
        internal unsafe int MoveAnimation(int p0, int p1) { return default; }
    }
}
