/*
 * Part of the static GeneralizeAnalyst class: license checking, input and output validation,
 * progress events and one process-wide GridAnalystSetting. AnalystSetting copies a caller's
 * settings into a private instance. CheckTargetParameter reads that instance to pick a fallback
 * output datasource and to prefix output names. The setting must therefore be assigned before any
 * call that relies on its datasource or prefix, and a later change affects every later call in the
 * process.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Collections.Generic;
using System.Text;
using GeoCore;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public static partial class GeneralizeAnalyst
    {
        /// <summary>
        /// Obtained once in the static constructor and also used as the lock in VerifyLicense.
        /// </summary>
        private static SuperMap.Data.License sm_license;
        /// <summary>
        /// Static and shared by all callers. It stays null until AnalystSetting receives a non-null
        /// value and returns to null when null is assigned.
        /// </summary>
        private static GridAnalystSetting m_gridAnalystSetting;
        private static SteppedEventHandler m_stepped;

        static GeneralizeAnalyst()
        {
            sm_license = SuperMap.Data.Toolkit.VerifyLicense(SuperMap.Data.Toolkit.GetSpatialLicenses());
        }

        private static void VerifyLicense()
        {
            // Locks on the shared license so concurrent Verify calls do not overlap. Any code
            // other than 10000 becomes a LicenseException.
            Monitor.Enter(sm_license);
            int nErrorCode = sm_license.Verify();
            Monitor.Exit(sm_license);
            if (nErrorCode != 10000)
            {
                string errorMessage = SuperMap.Data.License.GetErrorMessage(nErrorCode);
                throw new LicenseException(typeof(SuperMap.Data.License), sm_license, errorMessage);
            }
        }

        private static unsafe void CheckDatasetVector(DatasetVector datasetVector, DatasetType[] validTypes, string parameterName)
        {
            if (datasetVector == null)
            {
                throw new ArgumentNullException(parameterName, RS.GetString(RS.ArgumentIsNull));
            }
            // A null native handle means the dataset has been disposed.
            if (datasetVector.ugcHandle == null)
            {
                throw new ObjectDisposedException(parameterName, RS.GetString(RS.HasDisposed));
            }
            int count = validTypes.Length;
            int i;
            // Breaks on the first allowed type, so i equal to count after the loop means nothing
            // matched.
            for (i = 0; i < count; ++i)
            {
                if (datasetVector.Type == validTypes[i])
                {
                    break;
                }
            }
            if (i >= count)
            {
                throw new ArgumentException(RS.GetString(RS.TopologyProcessing_DatasetTypeMustBeLine), parameterName);
            }
        }

        private static unsafe DatasetVector CreateOutputDataset(Datasource targetDatasource, string targetDatasetName, DatasetType type)
        {

            if (targetDatasource == null)
            {
                throw new ArgumentNullException("outputDatasource", RS.GetString(RS.ArgumentIsNull));
            }
            if (targetDatasource.ugcHandle == null)
            {
                throw new ObjectDisposedException("outputDatasource", RS.GetString(RS.HasDisposed));
            }
            // Blank or whitespace-only names are refused. A name that is already taken is refused
            // before Create is called, so no existing dataset is replaced.
            if (targetDatasetName != null && targetDatasetName.Trim().Length > 0)
            {
                if (targetDatasource.Datasets.Contains(targetDatasetName))
                {
                    throw new ArgumentException(RS.GetString(RS.SpecifiednameAlreadyExist), "outputDatasetName");
                }

                DatasetVectorInfo info = new DatasetVectorInfo();
                info.Name = targetDatasetName;
                info.Type = type;
                return targetDatasource.Datasets.Create(info);
            }
            else
            {
                throw new ArgumentException(RS.GetString(RS.StringIsEmpty), "outputDatasetName");
            }

        }

        /// <summary>
        /// Resolves the output datasource and final dataset name in place through the ref
        /// parameters, and throws on any problem.
        /// </summary>
        private static unsafe void CheckTargetParameter(Dataset sourceDataset, ref Datasource targetDatasource, ref string targetDatasetName)
        {
            Datasource datasource;
            string errorMessage = null;

            datasource = targetDatasource;
            // A missing or disposed datasource falls back first to the global setting's
            // OutputDatasource, then to the source dataset's own datasource. If neither is
            // available, it throws.
            if (datasource == null || datasource.ugcHandle == null)
            {
                if (null != m_gridAnalystSetting && null != m_gridAnalystSetting.OutputDatasource)
                {
                    targetDatasource = m_gridAnalystSetting.OutputDatasource;
                }
                else if (sourceDataset != null)
                {
                    targetDatasource = sourceDataset.Datasource;
                }
                else
                {
                    throw new ArgumentNullException("targetDatasource", RS.GetString(RS.ArgumentIsNull));
                }
            }

            // Checked again because the fallback datasource may itself have a null handle.
            if (targetDatasource.ugcHandle == null)
            {
                throw new ObjectDisposedException("targetDatasource", RS.GetString(RS.HasDisposed));
            }
            if (null == targetDatasetName)
            {
                throw new ArgumentException("targetDatasetName", RS.GetString(RS.NameCannotBeNull));
            }
            // The grid prefix is prepended before validation. With prefix "smAnalyst" and name
            // "dist", both the checked name and the returned name are "smAnalystdist".
            if (null != m_gridAnalystSetting && null != m_gridAnalystSetting.GridOutputNamePrefix)
            {
                targetDatasetName = m_gridAnalystSetting.GridOutputNamePrefix + targetDatasetName;
            }
            errorMessage = null;
            // IsValidDatasetName fills errorMessage when it rejects the name, and that text
            // becomes the exception message.
            bool isValid = Toolkit.IsValidDatasetName(targetDatasetName, ref errorMessage);
            if (!isValid)
            {
                throw new ArgumentException(errorMessage, "targetDatasetName");
            }
            // Uniqueness is tested on the prefixed name, not on the name the caller passed.
            if (targetDatasource.Datasets.Contains(targetDatasetName))
            {
                throw new ArgumentException(RS.GetString(RS.SpecifiednameAlreadyExist), "targetDatasetName");
            }
        }

        /// <summary>
        /// Raised with a null sender because the class is static; does nothing when there are no
        /// subscribers.
        /// </summary>
        internal static void OnStepped(SteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                m_stepped(null, args);
            }
        }

        /// <summary>
        /// 获取或设置制图综合分析的全局设置。
        /// 通过该属性可以设置分析处理的范围、面元大小、处理区域及存盘路径等信息。
        /// </summary>
        /// <example>
        /// 本例演示如何获取制图综合分析的全局设置对象，并进行相应的设置。
        /// <code>
        /// AnalystSetting = new GridAnalystSetting();
        /// AnalystSetting.BoundsType = BoundsType.AnalystDefault;                //分析处理的范围
        /// AnalystSetting.Bounds = new Rectangle2D(2.0, 2.0, 2.0, 2.0);          //分析处理的范围
        /// AnalystSetting.CellSize = 2.0;                                        //栅格数据的面元大小
        /// AnalystSetting.CellSizeType = CellSizeType.BiggerThan;                //面元大小类型
        /// AnalystSetting.IsShowProgress = true;                                 //是否显示进度条
        /// AnalystSetting.OutputDatasource = datasource2;                        //栅格数据集输出的数据源
        /// AnalystSetting.GridOutputNamePrefix = "smAnalyst";                    //栅格数据集输出的前缀
        /// AnalystSetting.ValidRegion = new DatasetVector(null, datasource2.Datasets[0].Datasource.Connection);          //全局的可分析区域
        /// AnalystSetting.VectorOutputNamePrefix = "smAnalyst";                              //矢量数据集输出的前缀
        /// 
        /// </code>
        /// </example>
        public static GridAnalystSetting AnalystSetting
        {
            get
            {
				return m_gridAnalystSetting;
            }
            set
            {
                // Assigning null clears the global setting, so later target checks apply no prefix
                // and no fallback datasource from it.
                if (null == value)
                {
                    m_gridAnalystSetting = null;
                }
                else if (Enum.IsDefined(typeof(CellSizeType), value.CellSizeType))
                {
                    // Reuses the existing private instance when there is one and copies into it
                    // field by field, so the getter never returns the caller's own object. Later
                    // edits to the caller's object are not seen, though objects it refers to, such
                    // as ValidRegion and OutputDatasource, are shared.
                    if (null == m_gridAnalystSetting)
                    {
                        m_gridAnalystSetting = new GridAnalystSetting();
                    }
                    m_gridAnalystSetting.BoundsType = value.BoundsType;
                    Rectangle2D rectangle = value.Bounds;
                    m_gridAnalystSetting.Bounds = rectangle;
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
                else
                {
                    throw new InvalidEnumArgumentException("value", (int)value.CellSizeType, typeof(CellSizeType));
                }
            }
        }

        /// <summary>
        /// 结果信息事件处理工具。
        /// </summary>
        public static event SteppedEventHandler Stepped
        {
            add
            {
                // Delegate.Combine builds a new delegate, and the field is replaced rather than
                // changed in place.
                m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
            }
            remove
            {
                m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value);
            }
        }


    }
}
