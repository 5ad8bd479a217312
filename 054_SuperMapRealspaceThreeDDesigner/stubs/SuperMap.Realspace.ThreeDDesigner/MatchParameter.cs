// Stand-in for SuperMap.Realspace.ThreeDDesigner.MatchParameter, which part 054 uses and does not hold: the parameters of matching geometry to a 3D cache.
using System;

namespace SuperMap.Realspace.ThreeDDesigner
{
    public class MatchParameter
    {
        // The distance between sample points along the geometry; 0 lets the cache decide.
        public double SampleDistance { get; set; }
    }
}
