// Stand-in for the engine's SuperMap.Realspace.Layer3DKML: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Layer3DKML : Layer3D
    {
    }
}
