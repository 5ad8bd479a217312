// Stand-in for the engine's SuperMap.UI.TrackMode3D: plain, only the members that callers use.

namespace SuperMap.UI
{
    public enum TrackMode3D
    {
        None,
        Track,
        // The names part 043 reads.
        Edit,
        Untrack,
        Default
    }
}
