// Stand-in for the engine's SuperMap.Layout.LayoutElements: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Layout
{
    public class LayoutElements
    {
        // Re-reads the elements from the native layout: with none behind it there is nothing to re-read.
        public void Refresh() { }
    }
}
