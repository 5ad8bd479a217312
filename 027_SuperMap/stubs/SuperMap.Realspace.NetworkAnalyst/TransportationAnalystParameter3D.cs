// Stand-in for the members of SuperMap.Realspace.NetworkAnalyst.TransportationAnalystParameter3D that part 027 uses and does not hold.
using System;
using UGC;

namespace SuperMap.Realspace.NetworkAnalyst
{
    public unsafe partial class TransportationAnalystParameter3D
    {
        internal tagUGAnalyseParams3D* ugcHandle
        {
            get { return m_pUGAnalyseParams; }
        }
        public string WeightName { get; set; }
    }
}
