/*
 * Carries the shared state of the static distance analysis API, plus the type that returns its
 * three output grids. A license is obtained once in the static constructor and re-checked under a
 * lock by VerifyLicense. AnalystSetting copies a caller's GridAnalystSetting into a single static
 * instance. CheckTargetParameter uses that instance for the fallback datasource and name prefixes
 * before it validates the final name. OnStepped forwards progress to Stepped subscribers, and
 * DistanceAnalystResult holds the distance, direction and allocation grids passed to its internal
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using SuperMap.Data;
using GeoCore;
using License = SuperMap.Data.License;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// 距离分析类
    /// </summary>
    public static partial class DistanceAnalyst
    {
        #region ExtendGrids
        /// <summary>
        /// Obtained once per type and also used as VerifyLicense's lock object.
        /// </summary>
        private static License sm_license;

        /// <summary>
        /// Process-wide and starts as the default null, so no fallback datasource or prefix applies
        /// until AnalystSetting is assigned.
        /// </summary>
        private static GridAnalystSetting m_gridAnalystSetting;

        /// <summary>
        /// 进度条事件。
        /// </summary>
        private static SteppedEventHandler m_stepped;
        /// <summary>
        /// 静态构造函数
        /// </summary>
        static DistanceAnalyst()
        {
            #region License
            sm_license = Toolkit.VerifyLicense(Toolkit.GetSpatialLicenses());
            #endregion
        }

        /// <summary>
        /// Repeats the license check under a lock on sm_license. Any code other than Succeed
        /// becomes a LicenseException carrying the library's message.
        /// </summary>
        private static void VerifyLicense()
        {
            #region License
            lock (sm_license)
            {
                int nErrorID = sm_license.Verify();

                if (nErrorID != (int)SuperMapLicenseError.Succeed)
                {
                    string errorMessage = License.GetErrorMessage(nErrorID);

                    throw new LicenseException(typeof(License), sm_license
                        , errorMessage);
                }
            }
            #endregion
        }

        /// <summary>
        /// 验证参数
        /// </summary>
        /// <param name="sourceDataset">当将给定栅格数据集转换到其他数据集类型时使用</param>
        /// <param name="targetDatasource">目标数据源</param>
        /// <param name="targetDatasetName">目标数据集名称</param>
        /// <param name="isVector">矢量输出</param>
        private static unsafe void CheckTargetParameter(Dataset sourceDataset, ref Datasource targetDatasource,
                                                 ref string targetDatasetName, bool isVector)
        {
            // Output datasource priority is a live caller datasource, then
            // AnalystSetting.OutputDatasource, then the source dataset's datasource. With none
            // available, ArgumentNullException is thrown. A disposed caller datasource is replaced
            // rather than rejected.
            if (targetDatasource is null || targetDatasource.ugcHandle == null)
            {
                if (m_gridAnalystSetting != null &&
                    m_gridAnalystSetting.OutputDatasource != null)
                {
                    targetDatasource = m_gridAnalystSetting.OutputDatasource;
                }
                else if (sourceDataset != null)
                {
                    targetDatasource = sourceDataset.Datasource;
                }
                else
                {
                    throw new ArgumentNullException("targetDatasource",
                                                    RS.GetString(RS.ArgumentIsNull));
                }
            }

            // Fires only when the chosen fallback datasource has itself been disposed.
            if (targetDatasource.ugcHandle == null)
            {
                throw new ObjectDisposedException("targetDatasource",
                                                  RS.GetString(RS.HasDisposed));
            }

            if (null == targetDatasetName)
            {
                throw new ArgumentNullException("targetDatasetName",
                                                RS.GetString(RS.NameCannotBeNull));
            }

            // The vector prefix is used only when isVector is true and the prefix is non-null.
            // Otherwise any grid prefix applies, even for vector output. For example, grid prefix
            // "D_" and name "dist" give "D_dist", and that name is what the checks below and the
            // caller see.
            if (null != m_gridAnalystSetting)
            {
                //GridAnalystSetting的前缀设置优先
                if (isVector && null != m_gridAnalystSetting.VectorOutputNamePrefix)
                {
                    targetDatasetName = m_gridAnalystSetting.VectorOutputNamePrefix + targetDatasetName;
                }
                else if (null != m_gridAnalystSetting.GridOutputNamePrefix)
                {
                    targetDatasetName = m_gridAnalystSetting.GridOutputNamePrefix + targetDatasetName;
                }
            }

            string error = null;
            bool valid = Toolkit.IsValidDatasetName(targetDatasetName, ref error);
            if (!valid)
            {
                throw new ArgumentException(error, "targetDatasetName");
            }

            // An existing dataset with the final name is an error, and nothing is overwritten.
            if (targetDatasource.Datasets.Contains(targetDatasetName))
            {
                throw new ArgumentException(RS.GetString(RS.SpecifiednameAlreadyExist),
                                            "targetDatasetName");
            }
        }

        /// <summary>
        /// The sender is null since the class is static. The call does nothing without subscribers.
        /// </summary>
        internal static void OnStepped(SteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                m_stepped(null, args);
            }
        }
        #endregion

        /// <summary>
        /// 栅格分析的参数设置，设置之后，栅格计算时将采用这里的参数设置。
        /// </summary>
        public static GridAnalystSetting AnalystSetting
        {
            get { return m_gridAnalystSetting; }
            // Null clears the setting. An undefined CellSizeType throws before any copying, so the
            // previous setting survives. Otherwise the properties are assigned one by one onto a
            // single held instance created on first use. The getter returns that held instance,
            // not the object passed in.
            set
            {
                if (null == value)
                {
                    m_gridAnalystSetting = null;
                }
                else if (!Enum.IsDefined(typeof(SuperMap.Analyst.SpatialAnalyst.CellSizeType), value.CellSizeType))
                {
                    throw new InvalidEnumArgumentException(
                        "value",
                        (int)value.CellSizeType,
                        typeof(SuperMap.Analyst.SpatialAnalyst.CellSizeType));
                }
                else
                {
                    if (null == m_gridAnalystSetting)
                    {
                        m_gridAnalystSetting = new GridAnalystSetting();
                    }
                    m_gridAnalystSetting.BoundsType = value.BoundsType;

                    /* 如果直接用 m_gridAnalystSetting.Bounds = value.Bounds;
                     * 就形成了两个对象争用一个对象（结构体）了。
                     * 因此，先取得值，再赋给前一对象。                     * 
                     */
                    Rectangle2D rect = value.Bounds;
                    m_gridAnalystSetting.Bounds = rect;

                    m_gridAnalystSetting.CellSizeType = value.CellSizeType;
                    // CellSize is copied without a range check.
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
        /// 进度条事件
        /// </summary>
        public static event SteppedEventHandler Stepped
        {
            // Handlers live in m_stepped through Delegate.Combine and Delegate.Remove, and the
            // field becomes null after the last removal.
            add
            {
                m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
            }
            remove
            {
                m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value);
            }
        }
    }

    /// <summary>
    /// 距离分析结果
    /// </summary>
    public class DistanceAnalystResult
    {
        /// <summary>
        /// The three grids are stored as received with no checks or copies, so a null passed to the
        /// constructor comes back as null.
        /// </summary>
        private DatasetGrid m_DistanceDatasetGrid;
        private DatasetGrid m_DirectionDatasetGrid;
        private DatasetGrid m_AllocationDatasetGrid;

        internal DistanceAnalystResult(DatasetGrid distanceDatasetGrid, DatasetGrid directionDatasetGrid,
                                       DatasetGrid allocationDatasetGrid)
        {
            m_DistanceDatasetGrid = distanceDatasetGrid;
            m_DirectionDatasetGrid = directionDatasetGrid;
            m_AllocationDatasetGrid = allocationDatasetGrid;
        }

        /// <summary>
        /// 获取栅格欧氏距离计算结果数据集
        /// 在欧氏距离平面上，源面的数据被当的几何体包围起来。
        /// 输出栅格对象是描述覆盖空间相应的每个位置和最近面目标计算得到的欧氏距离的栅格数据集。
        /// 空间的位置被表达为有行列坐标的栅格对象。
        /// </summary>
        public DatasetGrid DistanceDatasetGrid
        {
            get { return m_DistanceDatasetGrid; }
        }

        /// <summary>
        /// 获取计算两个栅格型面目标之间方向距离的结果。
        /// 它根据给定源面要素和计算空间的每个单元的栅格值，计算与最近源要素的方向。
        /// 在距离制图过程中，可以沿方向输入栅格只保存源要素只之位置和计算空间的相应的每个单元，
        /// 并计算该方向与最近源面目标之间的怎样的方向。
        /// </summary>
        public DatasetGrid DirectionDatasetGrid
        {
            get { return m_DirectionDatasetGrid; }
        }

        /// <summary>
        /// 获取栅格距离（分配）分析的分配结果数据集
        /// 在分配过程中每个单元被分配源要素的值指向是源要素中的单元到分配源要素距离最近的单元。
        /// 可以被考虑到所有的像素最近的单元源的有效值，以及用来保存源单元的值和计算的栅格单元。
        /// 通过建立欧氏距离栅格图层分配最近的源值的分配面栅格图层。
        /// </summary>
        public DatasetGrid AllocationDatasetGrid
        {
            get { return m_AllocationDatasetGrid; }
        }
    }
}
