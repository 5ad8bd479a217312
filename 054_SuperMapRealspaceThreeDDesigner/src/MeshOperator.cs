/*
 * Checks the 3D Designer licenses once, in the static constructor that runs before the class is
 * first used, and keeps the result in sm_license.
 */
using SuperMap.Data;

namespace SuperMap.Realspace.ThreeDDesigner
{
    public static class MeshOperator
    {
        private static SuperMap.Data.License sm_license = null;

        static MeshOperator()
        {
            ProductType[] NeededLicense =Toolkit.Get3DDesignerLicenses();
            sm_license = Toolkit.VerifyLicense(NeededLicense);
        }

       
          
    }
}
