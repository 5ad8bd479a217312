/*
 * Raster statistics entry point with the shared license pattern plus a private, optional grid
 * analysis setting. The static constructor obtains a License for the spatial product types and
 * starts with no setting, and VerifyLicense checks the license under a lock. The private
 * AnalystSetting setter validates the cell size type and then copies each value from the caller's
 * object into its own instance. The single-argument CreateHistogram and BasicStatistics overloads
 * forward with FunctionType.None, and Stepped relays progress with a null sender.
 */
using System;
using System.ComponentModel;
using System.Threading;
using SuperMap.Data;
using License = SuperMap.Data.License;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>
    /// DOC_NAMESPACE_STATISTICSANALYST_DESCRIPTION
    /// </para>
    /// </summary>
    public static partial class StatisticsAnalyst
    {
        #region 字段
        /// <summary>
        /// License shared by every statistics call; also the lock object in VerifyLicense.
        /// </summary>
        private static License sm_license;
        /// <summary>
        /// Stays null until AnalystSetting is given a non-null value, and goes back to null when it
        /// is set to null.
        /// </summary>
        private static GridAnalystSetting m_gridAnalystSetting;

        #endregion

        #region 构造函数

        static StatisticsAnalyst()
        {
            sm_license = Toolkit.VerifyLicense(Toolkit.GetSpatialLicenses());
            // Begins with no grid setting, so code reading AnalystSetting must handle null.
            m_gridAnalystSetting = null;
        }

        /// <summary>
        /// <para>
        /// 密钥验证
        /// </para>
        /// </summary>
        private static void VerifyLicense()
        {
            // Verify runs under the license monitor; a nonzero status is thrown as a
            // LicenseException with its message.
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

        #region 属性
        /// <summary>
        /// <para>
        /// 通用的设置，用于指定栅格分析结果的插值空间。包括范围、单元大小等。
        /// </para>
        /// <para>需要注意的是，栅格分析中不仅可以指定范围，单元中心数，以及单元大小，
        /// 也可以单独的设置，但是这个设置中同时设置了范围，单元大小和单元中心数，
        /// 但是根据个属性的使用规则，当设置了其中的某些属性时，其他属性将会按照一定的计算公式进行重新的计算。
        /// </para>
        /// </summary>
        private static GridAnalystSetting AnalystSetting
        {
            get
            {
                return m_gridAnalystSetting;
            }
            set
            {
                // Assigning null clears the stored setting rather than raising an error.
                if (null == value)
                {
                    m_gridAnalystSetting = null;
                }
                else
                {
                    // An undefined CellSizeType is rejected before anything is copied, so a bad
                    // value leaves the stored setting untouched.
                    if (!Enum.IsDefined(typeof(CellSizeType), value.CellSizeType))
                    {
                        throw new InvalidEnumArgumentException("value", (int)value.CellSizeType, typeof(CellSizeType));
                    }
                    // The class keeps its own instance and copies values into it one by one
                    // instead of storing the caller's object.
                    if (null == m_gridAnalystSetting)
                    {
                        m_gridAnalystSetting = new GridAnalystSetting();
                    }

                    // Each type is copied before its value (BoundsType before Bounds, CellSizeType
                    // before CellSize); the summary above says setting some members recomputes
                    // others, so keep this order when editing.
                    m_gridAnalystSetting.BoundsType = value.BoundsType;

                    Rectangle2D rect = value.Bounds;
                    m_gridAnalystSetting.Bounds = rect;

                    m_gridAnalystSetting.CellSizeType = value.CellSizeType;

                    m_gridAnalystSetting.CellSize = value.CellSize;

                    m_gridAnalystSetting.ValidRegion = value.ValidRegion;

                    m_gridAnalystSetting.PixelFormat = value.PixelFormat;

                    m_gridAnalystSetting.GridOutputNamePrefix = value.GridOutputNamePrefix;

                    m_gridAnalystSetting.VectorOutputNamePrefix = value.VectorOutputNamePrefix;

                    m_gridAnalystSetting.OutputDatasource = value.OutputDatasource;

                    m_gridAnalystSetting.IsShowProgress = value.IsShowProgress;

                    m_gridAnalystSetting.UseNoValue = value.UseNoValue;
                }
            }
        }
        #endregion
        #region 方法
        /// <overloads>
        /// <para>
        /// DOC_OVERLOAD_CREATEHISTOGRAM_DESCRIPTION DOC_OVERLOAD_CREATEHISTOGRAM_REMARKS
        /// </para>
        /// </overloads>
        /// <returns>DOC_CRAETEHISTOGRAM_RETURNS</returns>
        /// <param name="sourceDataset">DOC_CREATEHISTOGRAM_PARAMETRE_SOURCEDATASET_DESCRIPTION</param>
        /// <param name="groupCount">DOC_CREATEHISTOGRAM_PARAMETRE_GROUPCOUNT_DESCRIPTION</param> 
        public static GridHistogram CreateHistogram(DatasetGrid sourceDataset, int groupCount)
        {
            // Same as calling the three-argument overload with FunctionType.None.
            return CreateHistogram(sourceDataset, groupCount, FunctionType.None);
        }
        /// <overloads>
        /// <para>
        /// DOC_OVERLOAD_BASICSTATISTICS_TITLE
        /// </para>
        /// </overloads>
        /// <returns>DOC_BASECSTACTICS_RETURNS</returns>
        /// <param name="sourceDataset">DOC_BASECSTACTICS_PARAMETRE_SOURCEDATASET_DESCRIPTION</param>
        public static BasicStatisticsAnalystResult BasicStatistics(DatasetGrid sourceDataset)
        {
            // Same as calling the two-argument overload with FunctionType.None.
            return BasicStatistics(sourceDataset, FunctionType.None);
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
            // Null sender, since the class is static; nothing happens when no handler is attached.
            if (Stepped != null)
            {
                Stepped(null, args);
            }
        }
        #endregion
    }
}
