/*
 * Holds the shared license and progress-event plumbing for the static density analysis API. The
 * static constructor requests the spatial license set plus SuperMapImaging. VerifyLicense
 * re-checks that license under a lock, CheckTargetParameter resolves the output datasource and
 * validates the output name, and OnStepped forwards progress to Stepped subscribers. Unlike the
 * conversion and distance classes, no GridAnalystSetting is consulted, so the only fallback
 * datasource is the source dataset's and no name prefix is ever added.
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
    /// 提供密度分析的功能，其中包括点密度分析、线密度分析。
    /// </summary>
    /// <remarks>
    /// <para>密度分析一般用来计算某一点、线图层图在其周围的聚集情况。可以用来帮助我们判断某事在某一地理位置的其发生的频繁程度。</para>
    /// <para>密度分析的主要意义在于：</para>
    /// <para>1. 地理聚集性具有普遍性和重要性。</para>
    /// <para>2. 地理聚集是显现资源分布、经济分异和社会分层的重要标志。</para>
    /// <para>3. 可以帮助人们进行资源评价、产业规划与布局以及经营管理。</para>
    /// <para>4. 有助于揭示自然、经济和社会发展等不同要素的相互内在联系，从而奠定区域分析的基础。</para>
    /// </remarks>
    /// <overloadList>
    /// <overload>
    /// <summary>
    ///  根据点或者线数据集创建密度分析结果的栅格数据集。
    /// </summary>
    /// <param name="sourceDataset">点、线的源数据集。</param>
    /// <param name="densityAnalystParameter">密度分析参数类。</param>
    /// <param name="targetDatasource">计算得到的目标数据源。</param>
    /// <param name="targetDatasetName">计算得到的目标数据集名称。</param>
    /// <returns>栅格数据分析结果数据集。</returns>
    /// </overload>
    /// </overloadList>
    /// <seealso cref="SuperMap.Analyst.SpatialAnalyst.DensityAnalystParameter"/> 
    public static partial class DensityAnalyst
    {
        #region ExtendGrids
        /// <summary>
        /// 进度条事件
        /// </summary>
        private static SteppedEventHandler m_stepped;

        private static License sm_license;

        static DensityAnalyst()
        {
            #region License
            // Builds the product list from Toolkit.GetSpatialLicenses and appends SuperMapImaging,
            // so the one License object is requested for all of these products together.
            List<ProductType> productTypeArray = new List<ProductType>();
            productTypeArray.AddRange(Toolkit.GetSpatialLicenses());
            productTypeArray.Add(ProductType.SuperMapImaging);
            sm_license = Toolkit.VerifyLicense(productTypeArray.ToArray());
            #endregion
        }

        /// <summary>
        /// Checks the license again on each call, under a lock on the shared License. Any result
        /// other than Succeed becomes a LicenseException with the library's message for that code.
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
        private static unsafe void CheckTargetParameter(Dataset sourceDataset,
                                                 ref Datasource targetDatasource,
                                                 ref string targetDatasetName)
        {
            // A null or disposed targetDatasource is replaced by the source dataset's datasource.
            // With no source dataset either, ArgumentNullException is thrown. The ref argument is
            // rewritten so the caller sees the datasource actually chosen.
            if (targetDatasource is null || targetDatasource.ugcHandle == null)
            {
                if (sourceDataset != null)
                {
                    targetDatasource = sourceDataset.Datasource;
                }
                else
                {
                    throw new ArgumentNullException("targetDatasource",
                                                    RS.GetString(RS.ArgumentIsNull));
                }
            }

            // This is hit only when the substituted source datasource has no live handle.
            if (targetDatasource.ugcHandle == null)
            {
                throw new ObjectDisposedException("targetDatasource",
                                                  RS.GetString(RS.HasDisposed));
            }

            // A null name throws ArgumentException here, whereas the conversion and distance
            // checks throw ArgumentNullException for the same case.
            if (null == targetDatasetName)
            {
                throw new ArgumentException(RS.GetString(RS.NameCannotBeNull),
                                            "targetDatasetName");
            }

            string error = null;
            bool valid = Toolkit.IsValidDatasetName(targetDatasetName, ref error);
            if (!valid)
            {
                throw new ArgumentException(error, "targetDatasetName");
            }

            // The name is checked exactly as passed, with no prefix. An existing dataset of that
            // name is an error and is never replaced.
            if (targetDatasource.Datasets.Contains(targetDatasetName))
            {
                throw new ArgumentException(RS.GetString(RS.SpecifiednameAlreadyExist),
                                            "targetDatasetName");
            }
        }

        /// <summary>
        /// The sender is null because the class is static. Nothing happens when there are no
        /// subscribers.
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
        /// 进度条事件
        /// </summary>
        public static event SteppedEventHandler Stepped
        {
            // Handlers are combined into m_stepped. Delegate.Remove yields null once the last
            // handler is removed, and OnStepped tests for that null.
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
}
