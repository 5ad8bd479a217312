/*
 * Holds the license for three-dimensional geometry measurement, obtained once in the static
 * constructor. VerifyLicense checks it again under a lock and throws LicenseException with the
 * GetErrorMessage text when Verify returns nonzero.
 */
using SuperMap.Data;
namespace SuperMap.Realspace.SpatialAnalyst
{
	/// <summary>
	/// 三维几何对象量算
	/// </summary>
	public static class Geometrist3D
	{
		private static SuperMap.Data.License sm_license;
		static Geometrist3D()
		{
			sm_license = Toolkit.VerifyLicense(Toolkit.GetRealspaceSpatialAnalystLicenses());
		}
		private static void VerifyLicense()
		{
			System.Threading.Monitor.Enter(sm_license);
			int verify = sm_license.Verify();
			System.Threading.Monitor.Exit(sm_license);
			if (verify != 0)
			{
				string message = License.GetErrorMessage(verify);
				throw new System.ComponentModel.LicenseException(typeof(License), sm_license, message);
			}
		}
	}
}
