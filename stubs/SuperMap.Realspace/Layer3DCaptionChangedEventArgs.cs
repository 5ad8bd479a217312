// Stand-in for the engine's SuperMap.Realspace.Layer3DCaptionChangedEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public class Layer3DCaptionChangedEventArgs : Layer3DEventArgs
    {
        public string OldCaption { get; set; }
        public string NewCaption { get; set; }
    }
}
