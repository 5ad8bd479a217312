// Stand-in for the engine's SuperMap.Layout.ElementSelectChangedEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Layout
{
    public class ElementSelectChangedEventArgs : EventArgs
    {
        public ElementSelectChangedEventArgs(int count)
        {
            Count = count;
        }

        // The number of selected elements.
        public int Count { get; }
        public ElementSelectChangedEventArgs(ElementSelectChangedType type) { Type = type; }
        public ElementSelectChangedType Type { get; }
    }
}
