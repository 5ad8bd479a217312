// Stand-in for the members of SuperMap.Mapping.MapOverlapDisplayedOptions that the part uses and does not hold: plain, no native engine behind them.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    unsafe partial class MapOverlapDisplayedOptions
    {
        internal void DisposeReallyNeverCareWetherDisposable() { }
        public MapOverlapDisplayedOptions() { }
        public global::SuperMap.Data.Size2D OverlappedSpaceSize { get; set; }
    }
}
