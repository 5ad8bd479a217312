// Stand-in for the half of SuperMap.Realspace.SpatialAnalyst.Generalization3D that no file holds: Dissolve.
// The licence check runs first; dissolving 3D lines needs the native engine, so it answers with no dataset.
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public static partial class Generalization3D
    {
        public static DatasetVector Dissolve(DatasetVector sourceDataset, Datasource targetDatasource, string targetDatasetName, DissolveParameter3D parameter)
        {
            VerifyLicense();
            return null;
        }
    }
}
