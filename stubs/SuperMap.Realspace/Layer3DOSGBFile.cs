// Stand-in for the engine's SuperMap.Realspace.Layer3DOSGBFile: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Layer3DOSGBFile : Layer3D
    {
    }
}
