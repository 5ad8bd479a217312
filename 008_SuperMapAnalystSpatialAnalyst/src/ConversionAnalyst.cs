/*
 * Holds the shared state behind the static conversion analysis API: a license obtained once when
 * the type is first used, an optional process-wide grid analysis setting, and a progress event.
 * VerifyLicense re-checks that license and throws on failure. CheckTargetParameter decides where
 * output goes and what the output dataset is called, and it rejects invalid or already taken
 * names. AnalystSetting copies a caller's GridAnalystSetting into one static instance that
 * CheckTargetParameter then reads for a fallback datasource and name prefixes, so the setting
 * applies to all calls, not to one. ConversionAnalystParameter is a plain holder of source,
 * target, value field, raster and smoothing options with fixed defaults and a field-by-field copy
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
    /// 表层转换分析类
    /// </summary>
    public static partial class ConversionAnalyst
    {
        /// <summary>
        /// License obtained once by the static constructor and shared by every call. VerifyLicense
        /// also uses it as its lock object.
        /// </summary>
        private static License sm_license;
        /// <summary>
        /// 进度条事件。
        /// </summary>
        private static SteppedEventHandler m_stepped;
        /// <summary>
        /// Null means there is no output datasource fallback and no name prefix. Only the
        /// AnalystSetting setter replaces or fills this field.
        /// </summary>
        private static GridAnalystSetting m_gridAnalystSetting;

        #region ExtendGrids
        /// <summary>
        /// 静态构造函数
        /// </summary>
        static ConversionAnalyst()
        {
            #region License
            // Runs on first access to the type. If this call throws, the runtime reports it as a
            // TypeInitializationException on that access and on every later one.
            sm_license = Toolkit.VerifyLicense(Toolkit.GetSpatialLicenses());
            #endregion
            // With no setting, CheckTargetParameter falls back to the source dataset's datasource
            // and adds no prefix until AnalystSetting is assigned.
            m_gridAnalystSetting = null;
        }

        /// <summary>
        /// Checks the held license again on each call instead of relying on the check made when the
        /// type loaded. The lock serialises concurrent checks against the one shared License
        /// object.
        /// </summary>
        private static void VerifyLicense()
        {
            #region License
            lock (sm_license)
            {
                int nErrorID = sm_license.Verify();

                // Any result other than Succeed becomes a LicenseException that carries the
                // library's message for that error code.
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
            // Resolves the output datasource. A live caller-supplied datasource wins. A null one,
            // or one whose native handle is gone, is replaced by AnalystSetting's
            // OutputDatasource, then by the source dataset's own datasource. ArgumentNullException
            // is thrown only when none of these exists. Both ref parameters may be rewritten, so
            // the caller must use the values they hold afterwards.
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

            // This is reached with a null handle only when the substituted fallback datasource has
            // itself been disposed, because a disposed caller datasource was already swapped out
            // above.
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

            // Prefixing happens before the validity and uniqueness checks, so those checks see the
            // final name. A vector output whose VectorOutputNamePrefix is null falls through to
            // GridOutputNamePrefix. For example, isVector true, a null vector prefix, grid prefix
            // "G_" and name "slope" give "G_slope".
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

            // Toolkit.IsValidDatasetName reports its reason through error, and that text becomes
            // the exception message.
            string error = null;
            bool valid = Toolkit.IsValidDatasetName(targetDatasetName, ref error);
            if (!valid)
            {
                throw new ArgumentException(error, "targetDatasetName");
            }

            // Nothing is overwritten: if the resolved datasource already has a dataset with the
            // final name, the method throws.
            if (targetDatasource.Datasets.Contains(targetDatasetName))
            {
                throw new ArgumentException(RS.GetString(RS.SpecifiednameAlreadyExist),
                                            "targetDatasetName");
            }
        }

        /// <summary>
        /// The sender is null because the class is static. The method does nothing when no handler
        /// is subscribed.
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
            // A null value clears the setting. An undefined CellSizeType is rejected before
            // anything is copied, so the previous setting stays intact. Otherwise each property is
            // assigned onto one held instance, created on first use. Reassigning properties on the
            // caller's object later does not change the static setting, but the getter hands out
            // the held instance itself, so changes made through it do apply.
            set
            {
                if (null == value)
                {
                    m_gridAnalystSetting = null;
                }
                else if (!Enum.IsDefined(typeof(SuperMap.Analyst.SpatialAnalyst.CellSizeType), value.CellSizeType))
                {
                    throw new InvalidEnumArgumentException(
                        "gridAnalystSetting",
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
                    // CellSizeType was checked above, but CellSize is copied as given with no
                    // range check.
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
            // Custom accessors keep the combined handlers in m_stepped so OnStepped can invoke
            // them directly. Removing the last handler sets the field back to null, which
            // OnStepped tests for.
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
    /// 表层转换分析参数类
    /// </summary>
    public class ConversionAnalystParameter
    {
        #region ExtendGrids.Objects
        /// <summary>
        /// Fields hold plain values and references. Only the copy constructor validates anything
        /// here, and it checks only the target dataset type.
        /// </summary>
        private Dataset m_SourceDataset;

        private Datasource m_TargetDatasource;

        private string m_TargetDatasetName;

        private string m_ValueFieldName;

        private GeoRegion m_ClipRegion;

        private DatasetType m_TargetDatasetType;

        private PixelFormat m_PixelFormat;

        private double m_CellSize;

        private int m_BackOrNoValue;

        private double m_BackOrNoValueTolerance;

        private int m_SpecifiedValue;

        private double m_SpecifiedValueTolerance;

        private SmoothMethod m_SmoothMethod;

        private int m_SmoothDegree;

        private bool m_isThinRaster;

        private double m_NoValue;
        /// <summary>
        /// 表层转换分析参数类构造函数
        /// </summary>
        /// <param name="parameter"></param>
        public ConversionAnalystParameter(ConversionAnalystParameter parameter)
        {
            // Copies every field from parameter, which must not be null, after checking that its
            // TargetDatasetType is a defined enum value. Because the TargetDatasetType setter has
            // no such check, this is where an undefined type is first caught. Reference fields
            // such as the source dataset, target datasource and clip region are assigned, so the
            // copy and the original share those objects.
            DatasetType targetDatasetType = parameter.m_TargetDatasetType;
            if (!Enum.IsDefined(typeof(DatasetType), targetDatasetType))
            {
                DatasetType inValid = parameter.m_TargetDatasetType;
                throw new InvalidEnumArgumentException("value", (int)inValid,
                                                       typeof(DatasetType));
            }

            m_SourceDataset = parameter.m_SourceDataset;
            m_TargetDatasource = parameter.m_TargetDatasource;
            m_TargetDatasetName = parameter.m_TargetDatasetName;
            m_ValueFieldName = parameter.m_ValueFieldName;
            m_ClipRegion = parameter.m_ClipRegion;

            m_TargetDatasetType = parameter.m_TargetDatasetType;
            m_PixelFormat = parameter.m_PixelFormat;
            m_CellSize = parameter.m_CellSize;

            m_BackOrNoValue = parameter.m_BackOrNoValue;
            m_BackOrNoValueTolerance = parameter.m_BackOrNoValueTolerance;

            m_SpecifiedValue = parameter.m_SpecifiedValue;

            m_SpecifiedValueTolerance = parameter.m_SpecifiedValueTolerance;
            m_SmoothMethod = parameter.m_SmoothMethod;
            m_SmoothDegree = parameter.m_SmoothDegree;

            m_isThinRaster = parameter.m_isThinRaster;

            m_NoValue = parameter.m_NoValue;
        }

        /// <summary>
        /// 表层转换分析参数类构造函数
        /// </summary>
        public ConversionAnalystParameter()
        {
            // Source, target, names and clip region all start null, so a caller must fill them
            // before the parameter is usable for a conversion.
            m_SourceDataset = null;
            m_TargetDatasource = null;
            m_TargetDatasetName = null;
            m_ValueFieldName = null;
            m_ClipRegion = null;

            m_TargetDatasetType = DatasetType.Point;
            m_PixelFormat = PixelFormat.Single;
            m_CellSize = 0.0;

            // BackOrNoValue is an int and NoValue is a double. Both start at -9999, but they are
            // separate fields, and setting one leaves the other unchanged.
            m_BackOrNoValue = -9999;
            m_BackOrNoValueTolerance = 0.0;

            m_SpecifiedValue = -999999;
            m_SpecifiedValueTolerance = 0.0;

            m_SmoothMethod = SmoothMethod.None;
            m_SmoothDegree = 0;

            // Thin-raster output is on by default.
            m_isThinRaster = true;
            m_NoValue = -9999.0;
        }
        #endregion

        /// <summary>
        /// 获取或设置源数据集的无值。
        /// </summary>
        public double NoValue
        {
            get { return m_NoValue; }
            set { m_NoValue = value; }
        }

        /// <summary>
        /// 获取或设置转换的源数据集。
        /// </summary>
        public Dataset SourceDataset
        {
            get { return m_SourceDataset; }
            set { m_SourceDataset = value; }
        }

        /// <summary>
        /// 获取或设置转换的结果数据所存放的数据源。
        /// </summary>
        public Datasource TargetDatasource
        {
            get { return m_TargetDatasource; }
            set { m_TargetDatasource = value; }
        }

        /// <summary>
        /// 获取或设置转换的结果数据集名称。
        /// </summary>
        public string TargetDatasetName
        {
            get { return m_TargetDatasetName; }
            set { m_TargetDatasetName = value; }
        }

        /// <summary>
        /// 转换字段：
        /// 进行表层转换数据列。
        /// </summary>
        public string ValueFieldName
        {
            get { return m_ValueFieldName; }
            set { m_ValueFieldName = value; }
        }

        /// <summary>
        /// 裁剪区域。
        /// </summary>
        public GeoRegion ClipRegion
        {
            get { return m_ClipRegion; }
            set { m_ClipRegion = value; }
        }

        /// <summary>
        /// 背景值或无值：
        /// 将所有背景值或无值指定为该属性值，以用于矢量到栅格的转换。
        /// </summary>
        public int BackOrNoValue
        {
            get { return m_BackOrNoValue; }
            set { m_BackOrNoValue = value; }
        }

        /// <summary>
        /// 背景值或无值的容限值。两者通过一个公差值指明要使用的单元格值范围，
        /// 从而标识背景。将试图解析输入要素的属性值为该属性值。
        /// </summary>
        public double BackOrNoValueTolerance
        {
            get { return m_BackOrNoValueTolerance; }
            set { m_BackOrNoValueTolerance = value; }
        }

        /// <summary>
        /// 指定值：
        /// 需要将一个给定的值从转换结果中排除、将其设置为未知状态。
        /// </summary>
        public int SpecifiedValue
        {
            get { return m_SpecifiedValue; }
            set { m_SpecifiedValue = value; }
        }

        /// <summary>
        /// 指定值的容限值。设置一个等于null的参数，则完全匹配。
        /// 不得为负值。该容限值被加到指定值上。
        /// </summary>
        public double SpecifiedValueTolerance
        {
            get { return m_SpecifiedValueTolerance; }
            set { m_SpecifiedValueTolerance = value; }
        }

        /// <summary>
        /// 获取或设置产生的结果数据集类型。
        /// </summary>
        public DatasetType TargetDatasetType
        {
            // Unlike the copy constructor, this setter accepts any DatasetType value, including
            // undefined ones.
            get { return m_TargetDatasetType; }
            set { m_TargetDatasetType = value; }
        }

        /// <summary>
        /// 输出栅格类型
        /// </summary>
        public PixelFormat PixelFormat
        {
            get { return m_PixelFormat; }
            set { m_PixelFormat = value; }
        }

        /// <summary>
        /// 栅格数据集像元大小
        /// </summary>
        public double CellSize
        {
            // Stored as given. Nothing here rejects zero or negative sizes, and the default is
            // 0.0.
            get { return m_CellSize; }
            set { m_CellSize = value; }
        }

        /// <summary>
        /// 平滑方式：
        /// 矢量化时要根据输入的平滑方式的不同做相应的平滑处理
        /// </summary>
        public SmoothMethod SmoothMethod
        {
            get { return m_SmoothMethod; }
            set { m_SmoothMethod = value; }
        }

        /// <summary>
        /// 平滑系数：
        /// 矢量化时的平滑系数。
        /// </summary>
        public int SmoothDegree
        {
            get { return m_SmoothDegree; }
            set { m_SmoothDegree = value; }
        }
        /// <summary>
        /// 获取或设置栅格数据圈定输出时是否为细线化类型
        /// </summary>
        public bool IsThinRaster
        {
            get { return m_isThinRaster; }
            set { m_isThinRaster = value; }
        }
    }
}
