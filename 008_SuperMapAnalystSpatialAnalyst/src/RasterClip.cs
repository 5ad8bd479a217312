/*
 * Raster clipping entry point that shares the same license pattern as the other analyst classes.
 * The static constructor obtains a License for the spatial product types and keeps it in
 * sm_license, and VerifyLicense checks it under a lock, throwing a LicenseException on any nonzero
 * status. Stepped relays progress to subscribers with a null sender. The obsolete
 * ClipDatasetRaster is hidden from editors and only forwards its six arguments unchanged to Clip.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using SuperMap.Data;
using License = SuperMap.Data.License;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>
    /// DOC_NAMESPACE_RASTERCLIP_DESCRIPTION
    /// </para>
    /// </summary>
    public static partial class RasterClip
    {
        #region 字段
        /// <summary>
        /// License shared by every clip call, created once in the static constructor and also used
        /// as the lock object in VerifyLicense.
        /// </summary>
        private static License sm_license;

        #endregion

        #region 构造函数

        /// <summary>
        /// Runs once before first use; a failure inside Toolkit.VerifyLicense makes the whole class
        /// unusable through a TypeInitializationException.
        /// </summary>
        static RasterClip()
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
            // Holding the monitor makes concurrent Verify calls on the shared license run one
            // after another.
            Monitor.Enter(sm_license);
            int status = sm_license.Verify();
            Monitor.Exit(sm_license);
            // Nonzero status means the license check failed; the status is turned into a message
            // and thrown as a LicenseException.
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
            // Sender is null because the class is static; with no subscribers, progress is not
            // reported.
            if (Stepped != null)
            {
                Stepped(null, args);
            }
        }
        #endregion

        #region 方法

        /// <overloads>
        /// <para>
        /// DOC_OVERLOAD_CLIPDATASETRASTER_DESCRIPTION
        /// </para>
        /// </overloads>
        /// <returns>
        /// DOC_SARRETURNS_SUCCESSFLAGDATASET__DESCRIPTION
        /// </returns>
        /// <param name="sourceDataset">DOC_CLIPDATASET_PARAMETER_SOURCERASTERDATASET_DESCRIPTION</param>
        /// <param name="userRegion">DOC_CLIPDATASET_PARAMETER_CLIPREGION_DESCRIPTION</param>
        /// <param name="isClipInRegion">DOC_CLIPDATASET_PARAMETER_ISCLIP_DESCRIPTION</param>
        /// <param name="isExactClip">DOC_CLIPDATASET_PARAMETER_ISEXACTCLIP_DESCRIPTION</param>
        /// <param name="targetDatasource">DOC_CLIPDATASET_PARAMETER_TARGETDATASOURCE_DESCRIPTION</param>
        /// <param name="targetDatasetName">DOC_CLIPDATASET_PARAMETER_RASTERDATASETNAME_DESCRIPTION</param>
        [EditorBrowsable(EditorBrowsableState.Never), Obsolete]
        public static Dataset ClipDatasetRaster(Dataset sourceDataset, GeoRegion userRegion, [MarshalAs(UnmanagedType.U1)]bool isClipInRegion, [MarshalAs(UnmanagedType.U1)]bool isExactClip,
            Datasource targetDatasource, string targetDatasetName)
        {
            // Forwards all arguments in the same order, so behaviour and return value are exactly
            // those of Clip.
            return Clip(sourceDataset, userRegion, isClipInRegion, isExactClip, targetDatasource, targetDatasetName);
        }
        #endregion
    }
}
