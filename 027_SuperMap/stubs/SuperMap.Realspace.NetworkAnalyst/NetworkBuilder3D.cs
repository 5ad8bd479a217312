// Stand-in for the members of SuperMap.Realspace.NetworkAnalyst.NetworkBuilder3D that part 027 uses and does not hold: plain, no native engine behind them.
using System;
using System.Collections.Generic;
using SuperMap.Data;

namespace SuperMap.Realspace.NetworkAnalyst
{
    public static partial class NetworkBuilder3D
    {
        // Behind the licence check the native builder would delete the edges; without it nothing is fixed.
        internal static bool FixRingEdgeErrors(DatasetVector networkDataset, ICollection<int> errorIDs, string nodeIDField, string fNodeIDField, string tNodeIDField, string edgeIDField)
        {
            VerifyLicense();
            return false;
        }
    }
}
