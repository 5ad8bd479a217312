// Stand-in for the engine's SuperMap.Realspace.ScreenLayer3DSelectedIndexChangedEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public class ScreenLayer3DSelectedIndexChangedEventArgs : EventArgs
    {
            public ScreenLayer3DSelectedIndexChangedEventArgs(int index, bool isSelected) { Index = index; IsSelected = isSelected; }
        public int Index { get; private set; }
        public bool IsSelected { get; private set; }
}
}
