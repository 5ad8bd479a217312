// Stand-in for the half of SuperMap.Analyst.SpatialAnalyst.TopologicalSchema that no file holds: the release of the schema's native
// object. Nothing native is ever allocated here, so releasing only forgets the pointer.
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public abstract partial class TopologicalSchema
    {
        private unsafe void ReleaseNative()
        {
            m_pSchema = null;
        }
    }
}
