// Stand-in for the members of SuperMap.Realspace.SpatialAnalyst.ObliquePhotogrammetry3DModel that part 058 uses and does not hold: plain, the licence is checked, then without the engine no DSM is made.
using System;
using System.ComponentModel;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public partial class ObliquePhotogrammetry3DModel
    {
        private string Model2DSM(Dataset targetDataset, Rectangle2D bounds, double camHeight, double additionalHeight)
        {
            VerifyLicense();
            return null;
        }

        private string Model2DSM(Datasource targetDatasource, string dtName, Rectangle2D bounds, double dResolution, double camHeight, double additionalHeight)
        {
            VerifyLicense();
            return null;
        }

        private static void VerifyLicense()
        {
            int result = sm_license.Verify();
            if (result != 0)
            {
                throw new LicenseException(typeof(SuperMap.Data.License), sm_license, SuperMap.Data.License.GetErrorMessage(result));
            }
        }
    }
}
