// Stand-in for the engine's SuperMap.Realspace.SceneOverlapDisplayedOptions: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class SceneOverlapDisplayedOptions
    {
        public Size2D OverlappedSpaceSize { get; set; }
    }
}
