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

        // Building a network, with or without given fields, and directing a facility network
        // need the native builder: behind the licence check no dataset is made.
        public static DatasetVector BuildNetwork(DatasetVector lineDataset, DatasetVector pointDataset, string[] lineFieldNames, string[] pointFieldNames, Datasource outputDatasource, string networkDatasetName, NetworkSplitMode3D splitMode, double tolerance)
        {
            VerifyLicense();
            return null;
        }

        public static DatasetVector BuildNetwork(DatasetVector lineDataset, DatasetVector pointDataset, string edgeIDField, string fNodeIDField, string tNodeIDField, string nodeIDField, Datasource outputDatasource, string networkDatasetName)
        {
            VerifyLicense();
            return null;
        }

        public static bool BuildFacilityNetworkDirections(FacilityAnalystSetting3D setting, int[] sourceIDs, int[] sinkIDs, string nodeTypeField)
        {
            VerifyLicense();
            return false;
        }
    }

    // How lines are split where they meet when a 3D network is built.
    public enum NetworkSplitMode3D
    {
        NONE,
        ONE,
        TWO_BY_ONE
    }
}
