// Stand-in for the native engine core's GeoCore.UGPrincipalComponentAnalysisCA (part 008): plain, no native engine behind it.
using System;

namespace GeoCore
{
    internal unsafe struct UGPrincipalComponentAnalysisCA
    {
        internal unsafe struct UGPrimaryComponentEigenValue
        {
        }
        internal unsafe struct UGPrimaryComponentInfo
        {
        }
    }
}
