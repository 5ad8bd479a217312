/*
 * Builds a value-frequency histogram for a point or grid dataset from one reusable setting object.
 * Analyst dispatches on the dataset type. The grid path reads every cell except NoValue cells, and
 * the point path queries one numeric field. Both paths count each distinct value in a
 * SortedDictionary<double, int> and hand it to HistogramAnalystResult. That result then applies
 * the configured function transform and is split into SegmentCount segments. Each run's elapsed
 * time is stored in m_currentTimeSpan. The static IsFunctionSupport overloads check whether the
 * Arcsin or Log function fits the range of the data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 直方图分析结果
    /// </summary>
    internal class HistogramAnalyst
    {
        /// <summary>
        /// 直方图分析设置
        /// </summary>
        private HistogramAnalystSetting m_setting;

        /// <summary>
        /// 当前分析的耗费时间，单位：毫秒
        /// </summary>
        public long m_currentTimeSpan;

        /// <summary>
        /// 直方图最终设置结果
        /// </summary>
        public HistogramAnalystSetting Setting
        {
            get
            {
                return m_setting;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public HistogramAnalyst()
        {
            // The setting object is created once here and the Setting property returns this same
            // instance. Callers configure an analysis by filling its Dataset, FieldName,
            // FunctionType and SegmentCount before calling Analyst.
            m_setting = new HistogramAnalystSetting();
        }

        /// <summary>
        /// 直方图分析，返回分析结果。
        /// </summary>
        public HistogramAnalystResult Analyst()
        {
            // The stopwatch spans the whole dispatch, so the recorded time includes runs that fail
            // or return null.
            System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
            watch.Start();

            HistogramAnalystResult result = null;
            // A null dataset, or any dataset type other than Point or Grid, skips analysis and
            // returns null. Callers must therefore handle a null result.
            if (Setting.Dataset != null)
            {
                switch (Setting.Dataset.Type)
                {
                    case DatasetType.Point:
                        result = AnalystInternalPoint(Setting);
                        break;
                    case DatasetType.Grid:
                        result = AnalystInternalGrid(Setting);
                        break;
                    default:
                        break;
                }
            }

            watch.Stop();
            // The value is in milliseconds and is overwritten on every call, so it reflects only
            // the latest run.
            m_currentTimeSpan = watch.ElapsedMilliseconds;

            return result;
        }

        #region 判断函数是否支持
        /// <summary>
        /// 判断函数是否支持
        /// </summary>
        /// <returns>返回函数是否支持运算</returns>
        internal static bool IsFunctionSupport(FunctionType functionType, DatasetGrid datasetGrid)
        {
            // The flag starts true, so every function type other than Arcsin and Log is treated as
            // supported for any non-null grid.
            bool isSupport = true;
            try
            {
                if (datasetGrid != null)
                {
                    switch (functionType)
                    {
                        case FunctionType.Arcsin:
                            // Arcsin is defined only on [-1, 1]. A grid whose minimum is -2 or
                            // whose maximum is 1.5 is rejected, while a range of -1 to 1 passes.
                            if (datasetGrid.MinValue < -1 || datasetGrid.MaxValue > 1)
                            {
                                isSupport = false;
                            }
                            break;
                        case FunctionType.Log:
                            // Log requires strictly positive values. A minimum of 0 is therefore
                            // rejected, while a minimum of 0.001 passes.
                            if (datasetGrid.MinValue <= 0)
                            {
                                isSupport = false;
                            }
                            break;
                    }
                }
                else
                {
                    isSupport = false;
                }
            }
            catch (Exception ex)
            {
                // After an exception the method returns whatever isSupport held at that point,
                // which may still be true.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isSupport;
        }

        /// <summary>
        /// 判断函数是否支持
        /// </summary>
        /// <returns>返回函数是否支持运算</returns>
        internal static bool IsFunctionSupport(FunctionType functionType, SortedDictionary<double, int> valueDic)
        {
            bool isSupport = true;
            try
            {
                // A null or empty dictionary gives false, because there is no range to check.
                if (valueDic != null && valueDic.Count > 0)
                {
                    // SortedDictionary keeps its keys in ascending order, so the first key is the
                    // minimum and the last is the maximum. For example, keys {-0.5, 0.2, 0.9} give
                    // min -0.5 and max 0.9, so Arcsin is supported but Log is not.
                    double minValue = valueDic.Keys.ElementAt(0);
                    double maxValue = valueDic.Keys.ElementAt(valueDic.Count - 1);
                    switch (functionType)
                    {
                        case FunctionType.Arcsin:
                            if (minValue < -1 || maxValue > 1)
                            {
                                isSupport = false;
                            }
                            break;
                        case FunctionType.Log:
                            if (minValue <= 0)
                            {
                                isSupport = false;
                            }
                            break;
                    }
                }
                else
                {
                    isSupport = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isSupport;
        }
        #endregion

        /// <summary>
        /// 根据当前的配置信息创建分析结果
        /// </summary>
        private HistogramAnalystResult AnalystInternalGrid1(HistogramAnalystSetting setting)
        {
            HistogramAnalystResult result = new HistogramAnalystResult(setting.Dataset, "", new SortedDictionary<double, int>());
            DatasetGrid datasetGrid = setting.Dataset as DatasetGrid;
            if (datasetGrid != null && datasetGrid.MaxValue != datasetGrid.MinValue)
            {
                using (SuperMap.Analyst.SpatialAnalyst.GridHistogram histogram = SuperMap.Analyst.SpatialAnalyst.StatisticsAnalyst.CreateHistogram(datasetGrid, setting.SegmentCount))
                {
                    double segWidth = (datasetGrid.MaxValue - datasetGrid.MinValue) / setting.SegmentCount;
                    int[] counts = histogram.GetFrequencies();
                    List<HistogramSegmentInfo> segmentInfos = new List<HistogramSegmentInfo>();
                    HistogramSegmentInfo info = null;
                    for (int i = 0; i < setting.SegmentCount; i++)
                    {
                        info = new HistogramSegmentInfo();
                        info.RangeMinValue = datasetGrid.MinValue + segWidth * i;
                        info.RangeMaxValue = datasetGrid.MinValue + segWidth * (i + 1);
                        info.Count = counts[i];

                        info.MinValue = info.MaxValue = (info.RangeMinValue + info.RangeMaxValue) / 2;
                        segmentInfos.Add(info);
                    }
                    result.SegmentInfos = segmentInfos.ToArray();
                }
            }
            return result;
        }

        /// <summary>
        /// 根据当前的配置信息创建分析结果
        /// </summary>
        private HistogramAnalystResult AnalystInternalGrid(HistogramAnalystSetting setting)
        {
            // Null is returned when the setting is null, when the dataset is not a grid, or when
            // an exception occurs before the result is assigned.
            HistogramAnalystResult result = null;
            if (setting != null)
            {
                DatasetGrid datasetGrid = setting.Dataset as DatasetGrid;
                if (datasetGrid != null)
                {
                    try
                    {
                        // Cells equal to the grid's NoValue are left out of the counts, using an
                        // exact double comparison.
                        double noValue = datasetGrid.NoValue;
                        // Each distinct cell value becomes a key, and its count is the number of
                        // cells holding it. For example, cells 1, 1, 3 and NoValue give {1: 2, 3:
                        // 1}.
                        SortedDictionary<double, int> valueDic = new SortedDictionary<double, int>();
                        try
                        {
                            // The outer loop runs over columns and the inner loop over rows, so
                            // every cell is read exactly once, giving Width × Height GetValue
                            // calls in total.
                            for (int i = 0; i < datasetGrid.Width; i++)
                            {
                                for (int j = 0; j < datasetGrid.Height; j++)
                                {
                                    double value = datasetGrid.GetValue(i, j);
                                    if (value != noValue)
                                    {
                                        if (valueDic.ContainsKey(value))
                                        {
                                            valueDic[value]++;
                                        }
                                        else
                                        {
                                            valueDic.Add(value, 1);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure partway through the scan is logged here. Execution then
                            // continues, so the counts gathered up to that point still produce a
                            // result.
                            Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                        }

                        result = new HistogramAnalystResult(datasetGrid, "", valueDic);
                        // The function transform is applied first and segmenting second. The point
                        // path keeps the same order.
                        result.Transform(setting.FunctionType);
                        result.UpdateSegmentInfos(Setting.SegmentCount);
                    }
                    catch (Exception ex)
                    {
                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                    }
                    finally
                    {
                        // Collection is forced in finally, so it runs after both successful and
                        // failed scans, once the large value dictionary is out of use.
                        GC.Collect();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 根据当前的配置信息创建分析结果
        /// </summary>
        private HistogramAnalystResult AnalystInternalPoint(HistogramAnalystSetting setting)
        {
            HistogramAnalystResult result = null;
            if (setting != null)
            {
                string fieldName = setting.FieldName;
                DatasetVector dataset = setting.Dataset as DatasetVector;
                // Only a vector dataset whose type is Point is processed. Any other dataset leaves
                // the result null.
                if (dataset != null && dataset.Type == DatasetType.Point)
                {
                    // If the field name is not found, fieldInfo is null, no query runs, and null
                    // is returned.
                    FieldInfo fieldInfo = dataset.FieldInfos[fieldName];
                    try
                    {
                        if (fieldInfo != null)
                        {
                            int index = dataset.FieldInfos.IndexOf(fieldName);
                            double tempValue = 0;
                            SortedDictionary<double, int> valueDic = new SortedDictionary<double, int>();
                            QueryParameter queryParameter = new QueryParameter();
                            // The filter 1 > 0 is true for every record, so all records are
                            // selected. Only the chosen field is returned, sorted ascending.
                            queryParameter.AttributeFilter = "1> 0";
                            queryParameter.ResultFields = new string[] { fieldName };
                            queryParameter.OrderBy = new string[] { fieldName + " asc" };
                            using (Recordset record = dataset.Query(queryParameter))
                            {
                                record.MoveFirst();
                                while (!record.IsEOF)
                                {
                                    // Records whose field value is null are skipped and add
                                    // nothing to the counts.
                                    if (record.GetFieldValue(fieldInfo.Name) != null)
                                    {
                                        // Only Double, Single, Int16, Int32 and Int64 fields are
                                        // counted. Any other field type adds nothing, which leaves
                                        // the dictionary empty.
                                        switch (fieldInfo.Type)
                                        { 
                                            case FieldType.Double:
                                                tempValue = record.GetDouble(index);
                                                if (valueDic.ContainsKey(tempValue))
                                                {
                                                    valueDic[tempValue]++;
                                                }
                                                else
                                                {
                                                    valueDic.Add(tempValue, 1);
                                                }
                                                break;
                                            case FieldType.Single:
                                                tempValue = record.GetSingle(index);
                                                if (valueDic.ContainsKey(tempValue))
                                                {
                                                    valueDic[tempValue]++;
                                                }
                                                else
                                                {
                                                    valueDic.Add(tempValue, 1);
                                                }
                                                break;
                                            case FieldType.Int16:
                                                tempValue = record.GetInt16(index);
                                                if (valueDic.ContainsKey(tempValue))
                                                {
                                                    valueDic[tempValue]++;
                                                }
                                                else
                                                {
                                                    valueDic.Add(tempValue, 1);
                                                }
                                                break;
                                            case FieldType.Int32:
                                                tempValue = record.GetInt32(index);
                                                if (valueDic.ContainsKey(tempValue))
                                                {
                                                    valueDic[tempValue]++;
                                                }
                                                else
                                                {
                                                    valueDic.Add(tempValue, 1);
                                                }
                                                break;
                                            case FieldType.Int64:
                                                tempValue = record.GetInt64(index);
                                                if (valueDic.ContainsKey(tempValue))
                                                {
                                                    valueDic[tempValue]++;
                                                }
                                                else
                                                {
                                                    valueDic.Add(tempValue, 1);
                                                }
                                                break;
                                        }
                                    }
                                    // MoveNext sits outside the null check, so records with null
                                    // values still advance the cursor instead of looping forever.
                                    record.MoveNext();
                                }
                            }

                            // The result is built from whatever values were counted, so an
                            // all-null field still yields a result with an empty dictionary.
                            result = new HistogramAnalystResult(dataset, "", valueDic);
                            result.Transform(setting.FunctionType);
                            result.UpdateSegmentInfos(setting.SegmentCount);
                        }
                    }
                    catch (Exception ex)
                    {
                        Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                    }
                    finally
                    {
                        // As in the grid path, collection is forced in finally whether or not the
                        // query succeeded.
                        GC.Collect();
                    }
                }
            }
            return result;
        }
    }

}
