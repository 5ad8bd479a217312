/*
 * Wraps native spatial proximity and point-summary routines behind static methods, all guarded by
 * a single license object. The static constructor collects the spatial product types, obtains a
 * License from Toolkit and keeps it in sm_license, and VerifyLicense later checks that license
 * under a lock. Every public ComputeMinDistance and ComputeRangeDistance overload forwards its
 * arguments unchanged to a ComputeDistanceInternal overload, adding only a ComputeDistanceType
 * tag. The SummaryPoints dataset overload checks its input, queries a recordset, hands it to the
 * recordset overload and releases it afterwards. Private helpers validate paired statistic arrays
 * and map public statistic enums onto GeoCore enums, and the Stepped event relays progress with a
 * null sender.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using SuperMap.Data;
namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>
    /// DOC_CLASS_PROXIMITYANALYST_DESCRIPTION
    /// </para>
    /// </summary>
    public static partial class ProximityAnalyst
    {
		#region 字段
        /// <summary>
        /// Shared license for the whole class, set once by the static constructor; VerifyLicense
        /// also locks on this same object, so it must never be replaced with null.
        /// </summary>
        private static License sm_license;
		
		#endregion

		#region 构造函数

        /// <summary>
        /// Runs once, before any member of the class is first used; if Toolkit.VerifyLicense throws
        /// here, the runtime wraps it in a TypeInitializationException and the class stays unusable
        /// for the rest of the process.
        /// </summary>
        static ProximityAnalyst()
        {
            // The spatial product types are gathered in a list and then turned into the array that
            // Toolkit.VerifyLicense takes.
            List<ProductType> productTypes = new List<ProductType>();
            productTypes.AddRange(Toolkit.GetSpatialLicenses());
            sm_license = Toolkit.VerifyLicense(productTypes.ToArray());
        }

        /// <summary>
        /// <para>
        /// 密钥验证
        /// </para>
        /// </summary>
        private static void VerifyLicense()
        {
            // Verify is called while holding the license's monitor, so calls from different
            // threads check the shared license one at a time.
            Monitor.Enter(sm_license);
            int status = sm_license.Verify();
            Monitor.Exit(sm_license);
            // A status of 0 passes silently; any other status is turned into a message by
            // License.GetErrorMessage and thrown as a LicenseException that carries the license
            // instance.
            if (status != 0)
            {
                string message = License.GetErrorMessage(status);
                throw new System.ComponentModel.LicenseException(typeof(License), sm_license, message);
            }
        }

		#endregion

		#region 方法

        /// <summary>
        /// <para>
        /// 验证统计字段数组是否有效。
        ///	</para>
        /// </summary>
        /// <param name="dataset">作为缓冲区分析数据集</param>
        /// <param name="statisticsFields">统计字段数组</param>
        /// <param name="statisticsTypes">统计类型数组</param>
        private static void CheckStatisticField(DatasetVector dataset, string[] statisticsFields, StatisticsType[] statisticsTypes)
        {
            // The check runs only when both arrays are given; if either one is null, nothing is
            // validated and the method returns without error.
            if (statisticsFields != null && statisticsTypes != null)
            {
                int length = statisticsFields.Length;
                // Fields and types are matched by position, so the counts must be equal; for
                // example 3 field names with 2 types throws an ArgumentException before any
                // element is looked at.
                if (length != statisticsTypes.Length)
                {
                    throw new System.ArgumentException(RS.GetString(RS.StatisticsFieldAndStaticsTypeCountMustEqual), "staticsField->Length & staticsType->Length");
                }
                // Each field name must be non-null and non-empty; the index is formatted into the
                // parameter name, so an empty element at index 1 is reported as
                // "StaticsField[1)]".
                for (int i = 0; i < statisticsFields.Length; i++)
                {
                    if (String.IsNullOrEmpty(statisticsFields[i]))
                    {
                        throw new System.ArgumentNullException(string.Format("StaticsField[{0})]", i), RS.GetString(RS.ArgumentIsNull));
                    }
                }
            }
        }

        /// <summary>
        /// <para>
        /// 把统计方式由StatisticsType转换成GeoCore.UGTriangle.UGStatisticType
        /// </para>
        /// </summary>
        /// <param name="type">统计方式</param>
        /// <returns>GeoCore.UGTriangle.UGStatisticType</returns>
        private static GeoCore.UGTriangle.UGStatisticType ConvertorStatisticType(StatisticsType type)
        {
            // Six StatisticsType values are mapped one-to-one; any other value falls to the
            // default branch and gets the same max-elevation type as MAXELEV, so unknown input is
            // never rejected.
            switch (type)
            {
                case StatisticsType.ASPECT:
                    return GeoCore.UGTriangle.UGStatisticType.STATISTIC_AVRAGE_GRADIENT_ASPECT;
                case StatisticsType.AVRGRADEANG:
                    return GeoCore.UGTriangle.UGStatisticType.STATISTIC_AVRAGE_GRADIENT;
                case StatisticsType.AVRSLOPE:
                    return GeoCore.UGTriangle.UGStatisticType.STATISTIC_AVRAGE_SLOPE;
                case StatisticsType.COUNTPNT:
                    return GeoCore.UGTriangle.UGStatisticType.STATISTIC_POINT_COUNT;
                case StatisticsType.MAXELEV:
                    return GeoCore.UGTriangle.UGStatisticType.STATISTIC_MAX_ELEVATION;
                case StatisticsType.MINELEV:
                    return GeoCore.UGTriangle.UGStatisticType.STATISTIC_MIN_ELEVARION;
                default:
                    return GeoCore.UGTriangle.UGStatisticType.STATISTIC_MAX_ELEVATION;
            }
        }

        /// <summary>
        /// <para>
        /// 把统计类型由StatisticsFieldType转换成GeoCore.UGDistanceMeasure.enumStatisticType。
        /// </para>
        /// </summary>
        /// <param name="type">统计类型</param>
        /// <returns>统计类型</returns>
        private static GeoCore.UGDistanceMeasure.enumStatisticType ConvertStatisticType(StatisticsFieldType type)
        {
            // The result starts as point count, so a StatisticsFieldType outside the eight listed
            // cases quietly comes back as STATISTIC_COUNTPNT instead of raising an error.
            GeoCore.UGDistanceMeasure.enumStatisticType enumValue = GeoCore.UGDistanceMeasure.enumStatisticType.STATISTIC_COUNTPNT;
            switch (type)
            {
                case StatisticsFieldType.SUMX:
                    enumValue = GeoCore.UGDistanceMeasure.enumStatisticType.STATISTIC_SUMX;
                    break;
                case StatisticsFieldType.SUMY:
                    enumValue = GeoCore.UGDistanceMeasure.enumStatisticType.STATISTIC_SUMY;
                    break;
                case StatisticsFieldType.SUMXY:
                    enumValue = GeoCore.UGDistanceMeasure.enumStatisticType.STATISTIC_SUMXY;
                    break;
                case StatisticsFieldType.SUMXX:
                    enumValue = GeoCore.UGDistanceMeasure.enumStatisticType.STATISTIC_SUMXX;
                    break;
                case StatisticsFieldType.SUMYY:
                    enumValue = GeoCore.UGDistanceMeasure.enumStatisticType.STATISTIC_SUMYY;
                    break;
                case StatisticsFieldType.MINLENG:
                    enumValue = GeoCore.UGDistanceMeasure.enumStatisticType.STATISTIC_MINLENG;
                    break;
                case StatisticsFieldType.MAXLENG:
                    enumValue = GeoCore.UGDistanceMeasure.enumStatisticType.STATISTIC_MAXLENG;
                    break;
                case StatisticsFieldType.COUNTPNT:
                    enumValue = GeoCore.UGDistanceMeasure.enumStatisticType.STATISTIC_COUNTPNT;
                    break;
            }
            return enumValue;
        }

		#endregion

        #region 两个几何对象数组之间的距离计算(外部接口)
        /// <summary>
        /// 求两个集合对象之间的近邻度，对象之间的逻辑关系是Source对象集合中的对象到Reference对象集合中的对象的距离在(minDistance,maxDistance)的范围之内
        /// </summary>
        /// <param name="sourceGeometries">距离计算源几何对象数组</param>
        /// <param name="referenceRecordset">距离计算源记录集，此记录集不能为空</param>
        /// <param name="minDistance">距离下限</param>
        /// <param name="maxDistance">距离上限</param>
        /// <returns>距离计算结果</returns>
        public static ComputeDistanceResult[] ComputeMinDistance(Geometry[] sourceGeometries, Recordset referenceRecordset, double minDistance, double maxDistance)
        {
            // Geometry-array source with in-memory results; the only difference from the matching
            // ComputeRangeDistance overload is the MinDistance tag passed on.
            return ComputeDistanceInternal(sourceGeometries, referenceRecordset, minDistance, maxDistance, ComputeDistanceType.MinDistance);
        }

        /// <summary>
        /// 求两个集合对象之间的近邻度，对象之间的逻辑关系是Source对象集合中的对象到Reference对象集合中的对象的距离在(minDistance,maxDistance)的范围之内
        /// </summary>
        /// <param name="sourceRecordset">距离计算源记录集</param>
        /// <param name="referenceRecordset">距离计算源记录集，此记录集不能为空</param>
        /// <param name="minDistance">距离下限</param>
        /// <param name="maxDistance">距离上限</param>
        /// <returns>距离计算结果</returns>
        public static ComputeDistanceResult[] ComputeMinDistance(Recordset sourceRecordset, Recordset referenceRecordset, double minDistance, double maxDistance)
        {
            // Recordset-source variant of the overload above, returning the result array and
            // tagged MinDistance.
            return ComputeDistanceInternal(sourceRecordset, referenceRecordset, minDistance, maxDistance, ComputeDistanceType.MinDistance);
        }

        /// <summary>
        /// 求两个集合对象之间的近邻度，对象之间的逻辑关系是Source对象集合中的对象到Reference对象集合中的对象的距离在(minDistance,maxDistance)的范围之内
        /// </summary>
        /// <param name="sourceGeometries">距离计算源几何对象数组</param>
        /// <param name="referenceRecordset">距离计算源数据集，此记录集不能为空</param>
        /// <param name="minDistance">距离下限</param>
        /// <param name="maxDistance">距离上限</param>
        /// <param name="outputDatasource">计算结果输出数据源，如果为空，直接返回结果，否则，返回一个布尔值，表示将计算的结果输出到创建的结果数据集中</param>
        /// <param name="outputDatasetName">结果数据集名称，如果不指定名称，则直接返回计算的结果，否则，将计算结果写入新建立的结果数据集中</param>
        /// <returns>距离计算结果</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ComputeMinDistance(Geometry[] sourceGeometries, Recordset referenceRecordset, double minDistance, double maxDistance,
            Datasource outputDatasource, string outputDatasetName)
        {
            // With an output datasource and dataset name, the seven-argument internal overload is
            // used and only its bool is returned; the U1 marshalling makes the bool a single byte
            // for native callers.
            return ComputeDistanceInternal(sourceGeometries, referenceRecordset, minDistance, maxDistance, outputDatasource, outputDatasetName, ComputeDistanceType.MinDistance);
        }

        /// <summary>
        /// 求两个集合对象之间的近邻度，对象之间的逻辑关系是Source对象集合中的对象到Reference对象集合中的对象的距离在(minDistance,maxDistance)的范围之内
        /// </summary>
        /// <param name="sourceRecordset">距离计算源数据集</param>
        /// <param name="referenceRecordset">距离计算源数据集，此记录集不能为空</param>
        /// <param name="minDistance">距离下限</param>
        /// <param name="maxDistance">距离上限</param>
        /// <param name="outputDatasource">计算结果输出数据源，如果为空，直接返回结果，否则，返回一个布尔值，表示将计算的结果输出到创建的结果数据集中</param>
        /// <param name="outputDatasetName">结果数据集名称，如果不指定名称，则直接返回计算的结果，否则，将计算结果写入新建立的结果数据集中</param>
        /// <returns>距离计算结果</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ComputeMinDistance(Recordset sourceRecordset, Recordset referenceRecordset, double minDistance, double maxDistance,
            Datasource outputDatasource, string outputDatasetName)
        {
            // Recordset-source counterpart of the output-datasource overload above, also tagged
            // MinDistance.
            return ComputeDistanceInternal(sourceRecordset, referenceRecordset, minDistance, maxDistance, outputDatasource, outputDatasetName, ComputeDistanceType.MinDistance);
        }

        /// <summary>
        /// 求两个集合对象之间的近邻度，对象之间的逻辑关系是Source对象集合中的对象到Reference对象集合中的对象的距离在(minDistance,maxDistance)的范围之内
        /// </summary>
        /// <param name="sourceGeometries">距离计算源几何对象数组</param>
        /// <param name="referenceRecordset">距离计算源记录集，此记录集不能为空</param>
        /// <param name="minDistance">距离下限</param>
        /// <param name="maxDistance">距离上限</param>
        /// <returns>距离计算结果</returns>
        public static ComputeDistanceResult[] ComputeRangeDistance(Geometry[] sourceGeometries, Recordset referenceRecordset, double minDistance, double maxDistance)
        {
            // Same arguments as the MinDistance array overload, but tagged RangeDistance, so
            // ComputeDistanceInternal alone decides how the two kinds differ.
            return ComputeDistanceInternal(sourceGeometries, referenceRecordset, minDistance, maxDistance, ComputeDistanceType.RangeDistance);
        }

        /// <summary>
        /// 求两个集合对象之间的近邻度，对象之间的逻辑关系是Source对象集合中的对象到Reference对象集合中的对象的距离在(minDistance,maxDistance)的范围之内
        /// </summary>
        /// <param name="sourceRecordset">距离计算源记录集</param>
        /// <param name="referenceRecordset">距离计算源记录集，此记录集不能为空</param>
        /// <param name="minDistance">距离下限</param>
        /// <param name="maxDistance">距离上限</param>
        /// <returns>距离计算结果</returns>
        public static ComputeDistanceResult[] ComputeRangeDistance(Recordset sourceRecordset, Recordset referenceRecordset, double minDistance, double maxDistance)
        {
            // Recordset-source range variant returning the result array.
            return ComputeDistanceInternal(sourceRecordset, referenceRecordset, minDistance, maxDistance, ComputeDistanceType.RangeDistance);
        }

        /// <summary>
        /// 求两个集合对象之间的近邻度，对象之间的逻辑关系是Source对象集合中的对象到Reference对象集合中的对象的距离在(minDistance,maxDistance)的范围之内
        /// </summary>
        /// <param name="sourceGeometries">距离计算源几何对象数组</param>
        /// <param name="referenceRecordset">距离计算源数据集，此记录集不能为空</param>
        /// <param name="minDistance">距离下限</param>
        /// <param name="maxDistance">距离上限</param>
        /// <param name="outputDatasource">计算结果输出数据源，如果为空，直接返回结果，否则，返回一个布尔值，表示将计算的结果输出到创建的结果数据集中</param>
        /// <param name="outputDatasetName">结果数据集名称，如果不指定名称，则直接返回计算的结果，否则，将计算结果写入新建立的结果数据集中</param>
        /// <returns>距离计算结果</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ComputeRangeDistance(Geometry[] sourceGeometries, Recordset referenceRecordset, double minDistance, double maxDistance,
            Datasource outputDatasource, string outputDatasetName)
        {
            // Geometry-array range variant that writes to an output datasource and returns the
            // internal overload's bool.
            return ComputeDistanceInternal(sourceGeometries, referenceRecordset, minDistance, maxDistance, outputDatasource, outputDatasetName, ComputeDistanceType.RangeDistance);
        }

        /// <summary>
        /// 求两个集合对象之间的近邻度，对象之间的逻辑关系是Source对象集合中的对象到Reference对象集合中的对象的距离在(minDistance,maxDistance)的范围之内
        /// </summary>
        /// <param name="sourceRecordset">距离计算源数据集</param>
        /// <param name="referenceRecordset">距离计算源数据集，此记录集不能为空</param>
        /// <param name="minDistance">距离下限</param>
        /// <param name="maxDistance">距离上限</param>
        /// <param name="outputDatasource">计算结果输出数据源，如果为空，直接返回结果，否则，返回一个布尔值，表示将计算的结果输出到创建的结果数据集中</param>
        /// <param name="outputDatasetName">结果数据集名称，如果不指定名称，则直接返回计算的结果，否则，将计算结果写入新建立的结果数据集中</param>
        /// <returns>距离计算结果</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool ComputeRangeDistance(Recordset sourceRecordset, Recordset referenceRecordset, double minDistance, double maxDistance,
            Datasource outputDatasource, string outputDatasetName)
        {
            // Recordset-source range variant that writes to an output datasource.
            return ComputeDistanceInternal(sourceRecordset, referenceRecordset, minDistance, maxDistance, outputDatasource, outputDatasetName, ComputeDistanceType.RangeDistance);
        }
        #endregion

        #region 点聚合分析（外部接口）
        /// <summary>
        /// 点聚合分析（外部接口）
        /// </summary>
        /// <param name="sourceDataset">聚合分析源数据集</param>
        /// <param name="radius">栅格聚合分析的计算半径</param>
        /// <param name="unit">栅格聚合分析的距离单位</param>
        /// <param name="statisticFields">距离计算结果统计查询的字段</param>
        /// <param name="outputDatasource">计算结果输出数据源，如果为空，直接返回结果，否则，返回一个布尔值，表示将计算的结果输出到创建的结果数据集中</param>
        /// <param name="resultDatasetName">聚合结果数据集名称，如果不指定名称，则直接返回计算的结果，否则，将计算结果写入新建立的结果数据集中</param>
        /// <param name="isRandomSavePnt">聚合图中栅格中心点是否随机取出源数据集中点的位置，true为随机，否则，将聚合结果视为聚合后的对象的地理中心点</param>
        /// <param name="isSaveAttributes">聚合后的数据集中是否存储原始点的属性信息，true存储，否则，不存储</param>
        /// <returns>栅格点聚合结果数据集</returns>
        public static DatasetVector SummaryPoints(DatasetVector sourceDataset, double radius, Unit unit, StatisticsField[] statisticFields,
            Datasource outputDatasource, string resultDatasetName, [MarshalAs(UnmanagedType.U1)]bool isRandomSavePnt, [MarshalAs(UnmanagedType.U1)]bool isSaveAttributes)
        {
            //数据源有效性的检查
            if (sourceDataset == null)
            {
                // A null dataset is rejected before the native handle is touched.
                throw new System.ArgumentNullException("sourceDataset", RS.GetString(RS.ArgumentIsNull));
            }
            // A null ugcHandle is treated as a dataset whose native object was already released,
            // so it is reported as disposed rather than null.
            if (sourceDataset.ugcHandle == null)
            {
                throw new System.ObjectDisposedException("sourceDataset", RS.GetString(RS.HasDisposed));
            }
            //获取源数据集的记录集
            Recordset sourceRecordset = sourceDataset.Query("", CursorType.Static);
            // Every setting is passed through unchanged to the recordset overload, which does the
            // actual summary work.
            DatasetVector resultDataset = SummaryPoints(sourceRecordset, radius, unit, statisticFields, outputDatasource, resultDatasetName, isRandomSavePnt, isSaveAttributes);
            // The queried recordset is handed back to its own dataset once the result is in hand;
            // a null recordset is skipped.
            if (sourceRecordset != null)
            {
                sourceDataset.ReleaseRecordset(sourceRecordset);
            }
            return resultDataset;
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
            // The handler is called with a null sender because the class is static and has no
            // instance; with no subscribers, progress reports are simply dropped.
            if (Stepped != null)
            {
                Stepped(null, args);
            }
        }
        #endregion
    }
}
