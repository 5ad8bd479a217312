// Stand-in for the members of SuperMap.Realspace.ThreeDDesigner.CacheProcessor3D that part 054 uses and does not hold: plain, no native engine behind them.
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Realspace.ThreeDDesigner
{
    public static partial class CacheProcessor3D
    {
        // Behind the licence check the native cache would drape the geometry; without it nothing matches.
        public static List<Geometry3D> GeometryMatch(string scpFile, List<Geometry> geos, MatchParameter parameter)
        {
            VerifyLicense();
            return new List<Geometry3D>();
        }

        public static List<Geometry3D> GeometryMatchTIN(string sctFile, List<Geometry> geos, MatchParameter parameter)
        {
            VerifyLicense();
            return new List<Geometry3D>();
        }

        public partial class BatchOperator
        {
            // Ends a batch that has begun; the native operation has nothing left to write.
            public void End()
            {
                m_isBatchStart = false;
            }

            private void InternalDispose()
            {
                End();
            }
        }
    }
}
