// Stand-in for the engine's SuperMap.Realspace.ScreenLayer3DRemovedEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public class ScreenLayer3DRemovedEventArgs : EventArgs
    {
            public ScreenLayer3DRemovedEventArgs(int index) { Index = index; }
        public int Index { get; private set; }
}
}
