// Stand-in for the members of SuperMap.Realspace.ThreeDDesigner.ObritoInfo that part 054 uses and does not hold: plain, it holds no native object.
using System;

namespace SuperMap.Realspace.ThreeDDesigner
{
    public partial class ObritoInfo
    {
        private unsafe void InternalDispose()
        {
            m_pHandle = null;
        }
    }
}
