/*
 * Holds the static state shared by the interpolation analysis class: a license checked on demand,
 * a process-wide progress event, and an optional analysis environment that affects where results
 * are written and how they are named. The static constructor obtains the license once, and
 * VerifyLicense checks it again before AnalystSetting may change. CheckTargetParameter resolves
 * the output datasource and the final dataset name, consulting the stored environment. OnStepped
 * passes progress to the handlers subscribed through Stepped. All of this state is static, so
 * every caller in the process shares it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;

namespace SuperMap.Analyst.SpatialAnalyst
{
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using GeoCore;
    using System.Threading;
    using System.Diagnostics.CodeAnalysis;
    using SuperMap.Data;

    /// <summary>
    ///	 <para>栅格插值分析类</para>
    /// </summary> 
    public static partial class Interpolator
    {
        /// <summary>
        /// license
        /// </summary>
        static License sm_license = null;

        /// <summary>
        /// One delegate shared by all interpolation calls; handlers stay attached until they are
        /// removed.
        /// </summary>
        private static SteppedEventHandler m_stepped;

        /// <summary>
        /// The class's own environment instance. Null means no environment, and target resolution
        /// then falls back to the source dataset.
        /// </summary>
        private static GridAnalystSetting m_gridAnalystSetting;

        /// <summary>
        /// static
        /// </summary>
        static Interpolator()
        {
            // The list passed to license verification is the general spatial licenses plus the
            // interpolation product type.
            List<ProductType> licenseLists = new List<ProductType>();
            licenseLists.AddRange(Toolkit.GetSpatialLicenses());
            licenseLists.Add(ProductType.iDesktopXInterpolationAnalyst);
             sm_license = Toolkit.VerifyLicense(licenseLists.ToArray());
             m_gridAnalystSetting = null;
        }

        /// <summary>
        /// 验证license
        /// </summary>
        private static void VerifyLicense()
        {
            // Verify runs while holding a lock on the license object, so concurrent callers do not
            // verify it at the same time. A nonzero result becomes a LicenseException carrying the
            // message for that code.
            Monitor.Enter(sm_license);
            int returnValue = sm_license.Verify();
            Monitor.Exit(sm_license);

            if (returnValue != 0)
            {
                string message = License.GetErrorMessage(returnValue);
                throw new System.ComponentModel.LicenseException(typeof(License), sm_license, message);
            }
        }

        /// <summary>
        /// <para>检查目标参数。</para>
        /// </summary>
        /// <ignore>
        /// <param name="sourceDataset">源数据集。</param>
        /// <param name="targetDatasource">目标数据源。</param>
        /// <param name="targetDatasetName">目标数据集名称。</param>
        /// </ignore>
        private static unsafe void CheckTargetParameter(Dataset sourceDataset, ref Datasource targetDatasource, ref string targetDatasetName)
        {
            Datasource datasourceTemp;
            string strMessage = null;

            datasourceTemp = targetDatasource;
            // A missing datasource, or one whose native handle is gone, is replaced first by the
            // environment's output datasource and then by the source dataset's own datasource. It
            // throws only when neither is available.
            if (null == datasourceTemp || null == datasourceTemp.ugcHandle)
            {
                //分析环境设置为非Null时候，优先使用分析环境的结果数据源
                if (null != m_gridAnalystSetting && null != m_gridAnalystSetting.OutputDatasource)
                {
                    targetDatasource = m_gridAnalystSetting.OutputDatasource;
                }
                else if (null != sourceDataset)
                {
                    targetDatasource = sourceDataset.Datasource;
                }
                else
                {
                    throw new ArgumentNullException("targetDatasource", RS.GetString(RS.ArgumentIsNull));
                }
            }
            // Checked again after substitution, so a substituted datasource without a native
            // handle still raises ObjectDisposedException.
            if (null == targetDatasource.ugcHandle)
            {
                throw new ObjectDisposedException("targetDatasource", RS.GetString(RS.HasDisposed));
            }

            //如果目标数据集名为空，则抛出异常
            if (null == targetDatasetName)
            {
                throw new ArgumentException("targetDatasetName", RS.GetString(RS.NameCannotBeNull));
            }
            if (null != m_gridAnalystSetting && null != m_gridAnalystSetting.GridOutputNamePrefix)
            {
                // The prefix is applied before validation and the duplicate check, so both test
                // the final name. For example, prefix "out_" and name "dem" are checked as, and
                // returned through the ref parameter as, "out_dem".
                targetDatasetName = m_gridAnalystSetting.GridOutputNamePrefix + targetDatasetName;
            }
            strMessage = null;
            //如果目标数据集名不是合法的名称，则抛出异常
            if (!Toolkit.IsValidDatasetName(targetDatasetName, ref strMessage))
            {
                throw new ArgumentException(strMessage, "targetDatasetName");
            }

            //如果指定的数据集名已经存在，则抛出一个ArgumentException异常
            if (targetDatasource.Datasets.Contains(targetDatasetName))
            {
                throw new ArgumentException(RS.GetString(RS.SpecifiednameAlreadyExist), "targetDatasetName");
            }
        }

        /// <summary>
        /// <para>步进进度。</para>
        /// </summary>
        /// <ignore>
        /// <param name="args">步进事件参数。</param>
        /// </ignore>
        internal static void OnStepped(SteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                // The sender is null because the class is static.
                m_stepped(null, args);
            }
        }

        /// <summary>
        /// <para>栅格插值分析的分析环境参数。</para>
        /// </summary>
        /// <remarks> 
        ///	<para>指定栅格插值过程中所需要的分析环境参数。不同的插值过程强烈依赖于不同的分析环境，因此只有通过指定相适应的分析环境参数才能获得我们所期望的栅格数据结果。</para> 
        ///	<para> 栅格内插值分析的环境参数包括输出范围和单元格大小。其中输出范围决定结果栅格数据集的面积，而单元格大小决定了结果栅格数据集的精细程度。 </para> 
        /// <para>	
        /// 这一点与矢量操作是不同的，矢量操作主要受数据影响，分析环境主要用于从计算中选择或定义位置，如最近的或交叉处， 分析范围主要应用于矢量，其设置方式不影响任何操作。 
        /// 栅格数据的处理非常依赖于分析环境范围的设置。地形分析和高程栅格插值需要设置一个输出范围，Esri提供的地理计算模块(空间分析和3D分析)中的大多
        /// 数功能都支持该分析度量单位是基于坐标系统，这使得其单一格网必须是矩形的。结果中没有与输入数据相对应的部分则以NoData来补充(缺省情况下分析范围
        /// 将被设置为所输入数据的集合范围大小)。
        ///	</para> 
        /// </remarks> 
        [SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible", Justification = "<挂起>")]
        public static GridAnalystSetting AnalystSetting
        {
            get
            {
                return m_gridAnalystSetting;
            }
            set
            {
				
				// The license is verified before anything else, so even clearing the environment
				// with null needs a valid license.
				VerifyLicense();
                if (null == value)
                {
                    m_gridAnalystSetting = null;
                }
                else
                {
                    // The cell size type is validated before any field is written, so a rejected
                    // value leaves the previous environment unchanged.
                    if (!Enum.IsDefined(typeof(CellSizeType), value.CellSizeType)) 
                    {
                        throw new InvalidEnumArgumentException("value", (int)value.CellSizeType, typeof(CellSizeType));
                    }
                    // An existing stored instance is reused and its properties are overwritten one
                    // by one; the caller's object itself is not kept. The getter returns the
                    // internal instance, so changes made through it take effect directly.
                    if (null == m_gridAnalystSetting)
                    {
                        m_gridAnalystSetting = new GridAnalystSetting();
                    }
                    m_gridAnalystSetting.BoundsType = value.BoundsType;
                    Rectangle2D rect2d = value.Bounds;
                    m_gridAnalystSetting.Bounds = rect2d;
                    m_gridAnalystSetting.CellSizeType = value.CellSizeType;
                    m_gridAnalystSetting.CellSize = value.CellSize;
                    m_gridAnalystSetting.ValidRegion = value.ValidRegion;
                    m_gridAnalystSetting.GridOutputNamePrefix = value.GridOutputNamePrefix;
                    m_gridAnalystSetting.VectorOutputNamePrefix = value.VectorOutputNamePrefix;
                    m_gridAnalystSetting.OutputDatasource = value.OutputDatasource;
                    m_gridAnalystSetting.IsShowProgress = value.IsShowProgress;
                    m_gridAnalystSetting.PixelFormat = value.PixelFormat;
                    m_gridAnalystSetting.UseNoValue = value.UseNoValue;
                }
            }
        }


        /// <summary>
        /// <para>步进事件处理。</para>
        /// </summary>
        public static event SteppedEventHandler Stepped
        {
            add
            {
                // Each subscriber receives progress from every interpolation call in the process
                // until it is removed.
                m_stepped += value;
            }
            remove
            {
                m_stepped -= value;
            }
        }
    }

}
