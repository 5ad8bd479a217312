// Stand-in for the members of SuperMap.Realspace.SpatialAnalyst.MultiViewShed3D that part 058 uses and does not hold: plain, no native side behind it.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public partial class MultiViewShed3D
    {
        private void DisposeHandle()
        {
            m_scene = null;
        }
    }
}
