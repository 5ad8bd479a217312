// Stand-in for the engine's SuperMap.Realspace.Layer3DAddedEventArgs: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public class Layer3DAddedEventArgs : Layer3DEventArgs
    {
    }
}
