// Stand-in for the members of SuperMap.Realspace.SpatialAnalyst.Profile that part 058 uses and does not hold: plain, its native side is an empty block.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public partial class Profile
    {
        // The scene is kept; the native analysis is an empty block in which nothing is computed.
        public unsafe Profile(Scene scene)
        {
            m_scene = scene;
            m_pUGProfile = (UGC.UGProfile*)NativeZero.New();
        }
        private unsafe void DisposeUGCObject()
        {
            NativeZero.Free(m_pUGProfile);
            m_pUGProfile = null;
            m_scene = null;
        }
    }
}
