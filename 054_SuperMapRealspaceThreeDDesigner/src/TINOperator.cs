/*
 * Checks the 3D Designer licenses when TINOperator is first used and stores the returned license.
 */
using SuperMap.Data;

namespace SuperMap.Realspace.ThreeDDesigner
{
    public static class TINOperator
    {
        private static SuperMap.Data.License sm_license = null;
       
        static TINOperator()
        {
            ProductType[] NeededLicense =Toolkit.Get3DDesignerLicenses();
               sm_license = Toolkit.VerifyLicense(NeededLicense);

      
        }
    }
}
