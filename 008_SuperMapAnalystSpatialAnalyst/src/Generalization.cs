/*
 * Part of the static Generalization class: shared plumbing for its operations plus a
 * FeatureEnvelope convenience overload. The static constructor obtains a spatial license once, and
 * VerifyLicense rechecks it under a lock and throws LicenseException on failure.
 * CheckDatasetVector validates an input dataset, and CreateOutputDataset makes a new named vector
 * dataset in a target datasource after checking the datasource and name. OnStepped forwards
 * progress arguments to subscribers of Stepped.
 */
using System;
using System.ComponentModel;
using System.Threading;
using GeoCore;
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public static partial class Generalization
    {
        /// <summary>
        /// Set once by the static constructor; VerifyLicense also locks on it.
        /// </summary>
        private static SuperMap.Data.License sm_license;
        /// <summary>
        /// Multicast delegate maintained by the Stepped accessors; null when there are no
        /// subscribers.
        /// </summary>
        private static SteppedEventHandler m_stepped;

        /// <summary>
        /// 结果信息事件处理工具。
        /// </summary>
        public static event SteppedEventHandler Stepped
        {
            add
            {
                // Delegate.Combine returns a new delegate rather than changing the old one, so the
                // field is reassigned. Combining with null yields the other operand.
                m_stepped = (SteppedEventHandler)Delegate.Combine(m_stepped, value);
            }
            remove
            {
                m_stepped = (SteppedEventHandler)Delegate.Remove(m_stepped, value);
            }
        }


        static Generalization()
        {
            // Runs once, before the class is first used, so every operation shares this single
            // license object.
            sm_license = SuperMap.Data.Toolkit.VerifyLicense(SuperMap.Data.Toolkit.GetSpatialLicenses());
        }

        private static void VerifyLicense()
        {
            // Locks on the shared license so that concurrent Verify calls do not overlap.
            Monitor.Enter(sm_license);
            int nErrorCode = sm_license.Verify();
            Monitor.Exit(sm_license);
            // Any code other than 10000 counts as failure. Its text comes from
            // License.GetErrorMessage and is wrapped in a LicenseException.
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
            // A dataset whose native handle is null is treated as disposed.
            if (datasetVector.ugcHandle == null)
            {
                throw new ObjectDisposedException(parameterName, RS.GetString(RS.HasDisposed));
            }
            int count = validTypes.Length;
            int i;
            // Linear scan that breaks on the first allowed type, so i equal to count afterwards
            // means no type matched. An empty validTypes array rejects every dataset.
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
            // The name must be non-null and not all whitespace. The check trims, but the untrimmed
            // name is what gets looked up and created, so "  a" is created as "  a".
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

        internal static void OnStepped(SteppedEventArgs args)
        {
            if (m_stepped != null)
            {
                m_stepped(null, args);
            }
        }

        /// <summary>
        /// 要素外包矩形(FeatureEnvelope)方法是以数据集中每张图的最小外包矩形(外接矩形)作为新对象，
        /// 依据图框进行裁剪并生成结果矩形面数据集。该方法常用于将宗地图的最小外接矩形矢量化成图廓面。
        /// </summary>
        /// <param name="sourceDataset">要构造外包矩形的点、线或面数据集。</param>
        /// <param name="targetName">处理后的结果数据集名称。</param>
        /// <param name="targetDatasource">用于存储处理结果数据集的数据源。</param>
        /// <returns>表示处理结果数据集的 DatasetVector 对象。</returns>
        /// <exception cref="System.ArgumentException">指定的参数值无效。</exception>
        /// <exception cref="System.ObjectDisposedException">SourceDataset 或 TargetDatasource 的底层对象已经释放。</exception>
        /// <exception cref="System.ArgumentNullException">SourceDataset 或 TargetDatasource 为空。</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">执行方法所需的某一资源已不可用。</exception>
        /// <example>
        /// 本例演示如何创建要素的外包矩形。
        /// <code>
        /// DatasetVector resultDataset = Generalization.FeatureEnvelope(datasetVector, "FeatureEnvelope1", datasource1);
        /// </code>
        /// </example>
        /// <overloads>
        /// <para>${SuperMap_SpatialAnalyst_Generalization_FeatureEnvelope_overloads_Desc}</para>
		/// </overloads>
        public static DatasetVector FeatureEnvelope(DatasetVector sourceDataset, string targetName, Datasource targetDatasource)
        {
            // Passes true as the fourth argument of the fuller overload.
            return Generalization.FeatureEnvelope(sourceDataset, targetName, targetDatasource, true);
        }
    }
}
