// Stand-in for the native engine core's UGC.UGWayAnimation (part 044): plain, no native engine behind it; each call gives the empty answer.
namespace UGC
{
    internal unsafe struct UGWayAnimation
    {
        internal unsafe UGC.UGColor GetTrackLineColor() { return default; }
        internal unsafe double GetTrackLineWidth() { return default; }
        internal unsafe UGC.PATHTYPE GetPathType() { return default; }
        internal unsafe int GetPathPtCount() { return default; }
        internal unsafe int GetPathTrackDir() { return default; }
        internal unsafe int RemovePathPtAt(int p0) { return default; }
        internal unsafe int ShowPathTrack() { return default; }
        internal unsafe void RemoveAllPathPt() { }
        internal unsafe void SetPathTrackDir(byte p0) { }
        internal unsafe void SetPathType(UGC.PATHTYPE p0) { }
        internal unsafe void SetTrackLineColor(UGC.UGColor p0) { }
        internal unsafe void SetTrackLineWidth(double p0) { }
        internal unsafe void ShowPathTrack(byte p0) { }
    }
}
