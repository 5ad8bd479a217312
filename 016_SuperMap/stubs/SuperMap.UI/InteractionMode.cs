// Stand-in for the engine's SuperMap.UI.InteractionMode: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public enum InteractionMode
    {
        CustomAll,
        CustomMouse,
        CustomKeyboard,
        Default,
        View,
        EditTrackingLayer,
        NullMode,
        Pan,
        MapAndLegend,
        SingleRegion,
        // The names part 043 reads.
        Edit,
    }
}
