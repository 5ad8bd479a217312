/*
 * Holds the license and progress plumbing for solar radiation analysis: the static constructor
 * obtains a License for the spatial product types, VerifyLicense checks it under a lock and throws
 * a LicenseException on nonzero status, and Stepped forwards progress with a null sender.
 */
using System.ComponentModel;
using System.Threading;
using SuperMap.Data;
using License = SuperMap.Data.License;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>
    /// DOC_SOLARRADIATION_DESCRIPTION
    /// </para>
    /// </summary>
    public static partial class SolarRadiation
    {

        #region 字段

        /// <summary>
        /// Single license shared by all calls and used as the monitor in VerifyLicense.
        /// </summary>
        private static License sm_license;

        #endregion

        #region 构造函数

        static SolarRadiation()
        {
            sm_license = Toolkit.VerifyLicense(Toolkit.GetSpatialLicenses());
        }

        /// <summary>
        /// <para>
        /// 密钥验证
        /// </para>
        /// </summary>
        private static void VerifyLicense()
        {
            // Verify runs under the license's monitor; a status other than 0 is turned into a
            // message and thrown.
            Monitor.Enter(sm_license);
            int status = sm_license.Verify();
            Monitor.Exit(sm_license);
            if (status != 0)
            {
                string message = License.GetErrorMessage(status);
                throw new System.ComponentModel.LicenseException(typeof(License), sm_license, message);
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// <para>
        /// 操作完成百分比改变事件。
        /// </para>
        /// </summary>
        public static event SteppedEventHandler Stepped;

        /// <summary>
        /// <para>
        /// 操作完成按百分比显示时调用该事件。
        /// </para>
        /// </summary>
        /// <param name="args">操作完成按百分比显示事件参数</param>
        internal static void OnStepped(SteppedEventArgs args)
        {
            // The sender is null because the class is static; progress is only delivered when at
            // least one handler is attached.
            if (Stepped != null)
            {
                Stepped(null, args);
            }
        }
        #endregion
    }
}
