// Stand-in for SuperMap.Realspace.ThreeDDesigner.NormalComputeMode, which part 054 uses and does not hold: how normals are computed; no caller names a mode.
using System;

namespace SuperMap.Realspace.ThreeDDesigner
{
    public enum NormalComputeMode
    {
    }
}
