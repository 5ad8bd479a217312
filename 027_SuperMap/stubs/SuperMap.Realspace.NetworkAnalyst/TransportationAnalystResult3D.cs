// The result arrays of part 027's TransportationAnalystResult3D that part 038 reads and the class does not hold; the native result is never filled here, so they stay empty.
using SuperMap.Data;

namespace SuperMap.Realspace.NetworkAnalyst
{
    public partial class TransportationAnalystResult3D
    {
        public GeoLine3D[] Routes { get; set; } = new GeoLine3D[0];
        public int[][] Edges { get; set; } = new int[0][];
        public int[][] Nodes { get; set; } = new int[0][];
        public double[] Weights { get; set; } = new double[0];
        public int[][] StopIndexes { get; set; } = new int[0][];
        public double[][] StopWeights { get; set; } = new double[0][];
    }
}
