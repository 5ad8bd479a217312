// Stand-in for the engine's SuperMap.Realspace.Theme3D: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public class Theme3D
    {
        public Theme3DType Type { get; set; }
    }
}
