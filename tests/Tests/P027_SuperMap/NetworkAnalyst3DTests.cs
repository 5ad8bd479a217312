using System;
using System.Collections.Generic;
using System.ComponentModel;
using SuperMap.Data;
using SuperMap.Realspace.NetworkAnalyst;
using Xunit;

namespace Tests.P027_SuperMap
{
    // The 3D network analysis as the network-analysis plugin (part 038) drives it: an analyst
    // whose settings it fills and loads, and the parameters of a path search.
    public class NetworkAnalyst3DTests
    {
        private static DatasetVector Network(DatasetType type)
        {
            return new DatasetVector { Name = "Pipes", Type = type, ChildDataset = new DatasetVector() };
        }

        [Fact]
        public void LoadingTheAnalystChecksTheLicenceAndADisposedAnalystRefusesFirst()
        {
            var analyst = new TransportationAnalyst3D();
            analyst.AnalystSetting = new TransportationAnalystSetting3D { NetworkDataset = Network(DatasetType.Network3D) };

            Assert.Throws<LicenseException>(() => analyst.Load());

            analyst.Dispose();
            Assert.Throws<ObjectDisposedException>(() => analyst.Load());
            Assert.Throws<ObjectDisposedException>(() => analyst.AnalystSetting);
        }

        [Fact]
        public void SettingsAreCopiedIntoTheAnalystAndKeepAtLeastOneWeight()
        {
            var analyst = new TransportationAnalyst3D();
            var setting = new TransportationAnalystSetting3D { EdgeIDField = "EdgeID", BarrierEdges = new[] { 3, 4 } };

            analyst.AnalystSetting = setting;
            setting.EdgeIDField = "Other";

            Assert.NotSame(setting, analyst.AnalystSetting);
            Assert.Equal("EdgeID", analyst.AnalystSetting.EdgeIDField);
            Assert.Equal(new[] { 3, 4 }, analyst.AnalystSetting.BarrierEdges);
            WeightFieldInfo3D weight = analyst.AnalystSetting.WeightFieldInfos[0];
            Assert.Equal(new[] { "Length", "SmLength", "SmLength" }, new[] { weight.Name, weight.FTWeightField, weight.TFWeightField });

            var weights = new WeightFieldInfos3D();
            weights.Add(new WeightFieldInfo3D { Name = "Time", FTWeightField = "FT", TFWeightField = "TF" });
            analyst.AnalystSetting.WeightFieldInfos = weights;
            weights[0].Name = "Changed";
            Assert.Equal("Time", analyst.AnalystSetting.WeightFieldInfos[0].Name);
            Assert.Throws<ArgumentException>(() => analyst.AnalystSetting.WeightFieldInfos = new WeightFieldInfos3D());
            Assert.Throws<ArgumentException>(() => analyst.AnalystSetting.EdgeIDField = " ");
        }

        [Fact]
        public void PathParametersKeepEachReturnFlagAndTheirOwnBarrierPoints()
        {
            var parameter = new TransportationAnalystParameter3D();
            parameter.IsNodesReturn = true;
            parameter.IsEdgesReturn = true;
            parameter.IsRoutesReturn = true;
            parameter.IsNodesReturn = false;

            Assert.Equal(new[] { false, true, true, false }, new[] { parameter.IsNodesReturn, parameter.IsEdgesReturn, parameter.IsRoutesReturn, parameter.IsStopIndexesReturn });

            var barriers = new Point3Ds(new[] { new Point3D(1, 2, 3) });
            parameter.BarrierPoints = barriers;
            barriers.Add(new Point3D(4, 5, 6));
            parameter.BarrierPoints.Add(new Point3D(7, 8, 9));
            Assert.Equal(2, parameter.BarrierPoints.Count);
            var copy = new TransportationAnalystParameter3D(parameter);
            Assert.True(copy.IsEdgesReturn);
            Assert.Equal(9, copy.BarrierPoints[1].Z);

            parameter.Dispose();
            Assert.Throws<ObjectDisposedException>(() => parameter.IsEdgesReturn);
            Assert.Throws<ObjectDisposedException>(() => new TransportationAnalystParameter3D(parameter));
        }

        [Fact]
        public void FixingRingEdgesTakesOnlyA3DNetworkAndThenChecksTheLicence()
        {
            var ids = new List<int> { 1 };

            Assert.Throws<ArgumentNullException>(() => NetworkBuilder3D.FixRingEdgeErrors(null, ids));
            Assert.Throws<ArgumentException>(() => NetworkBuilder3D.FixRingEdgeErrors(Network(DatasetType.Tabular), ids));
            Assert.Throws<LicenseException>(() => NetworkBuilder3D.FixRingEdgeErrors(Network(DatasetType.Network3D), ids));
        }
    }
}
