/*
 * Holds the value frequencies of one dataset field and derives histogram figures from them. Each
 * key is a distinct value and its entry is the number of records holding that value. The
 * constructor stores the table as both the source and the transformed data. Transform rebuilds the
 * transformed table through a log or arcsine function and recomputes the statistics from it.
 * UpdateSegmentInfos splits that range into equal bins using MinValue, MaxValue and Sum, so
 * Transform must run before it. Every calculation treats a key as repeated by its count and walks
 * the keys in ascending order.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Linq;
    using System.Collections.Generic;

    using SuperMap.Data;

    internal class HistogramAnalystResult
    {
        private Dataset m_dataset;

        private string m_fieldName;

        /// <summary>
        /// The untransformed frequency table. Transform only reads it, so another function can
        /// later be applied to the same base data.
        /// </summary>
        private SortedDictionary<double, int> m_sourceData;

        /// <summary>
        /// The function last applied. It stays at the enum default until Transform runs with a
        /// non-empty source table.
        /// </summary>
        private FunctionType m_functionType;
        /// <summary>
        /// Has the same value-to-count shape as the source, with the keys passed through the chosen
        /// function. The statistics and segments are computed from this table only.
        /// </summary>
        private SortedDictionary<double, int> m_transformData;

        public HistogramAnalystResult(Dataset dataset, string fieldName, SortedDictionary<double, int> sourceData)
        {
            this.m_dataset = dataset;
            this.m_fieldName = fieldName;
            this.m_sourceData = sourceData;
            // The transformed table starts as the very same dictionary object as the source. Until
            // Transform replaces it, both names refer to one table, so clearing either one clears
            // both.
            this.m_transformData = sourceData;
        }

        public Dataset Dataset
        {
            get
            {
                return this.m_dataset;
            }
        }

        public string FieldName
        {
            get
            {
                return this.m_fieldName;
            }
        }

        public HistogramSegmentInfo[] SegmentInfos { get; set; }

        /// <summary>
        /// MaxValue through Kurtosis are written by UpdateStatisticInfo at the end of each
        /// Transform. UpdateSegmentInfos reads MaxValue, MinValue and Sum, so it works with
        /// whatever these hold at the time of the call.
        /// </summary>
        public double MaxValue { get; set; }

        public double MinValue { get; set; }

        public double Sum { get; set; }

        public double Average { get; set; }

        public double Median { get; set; }

        public double StdDev { get; set; }

        public double FirstQuartile { get; set; }

        public double ThirdQuartile { get; set; }

        public double Skewness { get; set; }

        public double Kurtosis { get; set; }

        internal SortedDictionary<double, int> SourceData
        {
            get
            {
                return this.m_sourceData;
            }
        }

        internal FunctionType FunctionType
        {
            get
            {
                return this.m_functionType;
            }
        }

        internal SortedDictionary<double, int> TransformData
        {
            get
            {
                return this.m_transformData;
            }
        }

        /// <summary>
        /// 转换
        /// </summary>
        internal void Transform(FunctionType functionType)
        {
            // With null or empty source data nothing changes: the function type, the transformed
            // table and the statistics all keep their earlier values.
            if (this.m_sourceData != null && this.m_sourceData.Count > 0)
            {
                this.m_functionType = functionType;
                // If the function is neither None nor accepted by
                // HistogramAnalyst.IsFunctionSupport, this empty table is kept. The statistics
                // below are then computed over no records.
                this.m_transformData = new SortedDictionary<double, int>();
                if (functionType == FunctionType.None)
                {
                    // None brings back the aliasing set up by the constructor, so the statistics
                    // describe the raw values.
                    this.m_transformData = this.SourceData;
                }
                else if (HistogramAnalyst.IsFunctionSupport(functionType, this.SourceData))
                {
                    double orginalValue;
                    // Log and Asin are strictly increasing, so the keys keep their ascending order
                    // and each count moves to the image of its key.
                    if (functionType == FunctionType.Log)
                    {
                        foreach (var key in this.m_sourceData.Keys)
                        {
                            orginalValue = key;
                            this.m_transformData.Add(Math.Log(orginalValue), this.m_sourceData[orginalValue]);
                        }
                    }
                    else if (functionType == FunctionType.Arcsin)
                    {
                        foreach (var key in this.m_sourceData.Keys)
                        {
                            orginalValue = key;
                            this.m_transformData.Add(Math.Asin(orginalValue), this.m_sourceData[orginalValue]);
                        }
                    }
                }
                // The statistics are recomputed on every call that gets past the emptiness check,
                // so they match the transformed table that was just built.
                this.UpdateStatisticInfo();
            }
        }

        /// <summary>
        /// 更新统计信息
        /// </summary>
        private void UpdateStatisticInfo()
        {
            // Min, max, median, quartiles, deviation, skewness and kurtosis start at zero, and
            // they stay zero when the counts add up to 0.
            int sum = 0;
            double max = 0;
            double min = 0;
            double mean = 0;
            double middleDigit = 0;
            double sd = 0;
            double k1 = 0;
            double k2 = 0;
            double skew = 0;
            double kurtosis = 0;
            int count = 0;

            SortedDictionary<double, int> dataOfTransform=this.TransformData;

            // sum is the number of records, not the sum of the values, and the Sum property
            // receives this count.
            sum = dataOfTransform.Values.Sum();
            double mt = 0;
            foreach (var key in dataOfTransform.Keys)
            {
                // The mean is count-weighted. For keys {1:2, 4:1}, mt = 1*2 + 4*1 = 6 and sum = 3,
                // so the mean is 2.
                mt += dataOfTransform[key] * key;
            }
            mean = mt / sum;
            if (sum > 0)
            {
                min = dataOfTransform.Keys.Min();
                max = dataOfTransform.Keys.Max();

                #region 计算出1/4四分位数，3/4四分位数
                // For a multiple of 4, such as sum=8 with values 1..8, count=2, so k1=(2+3)/2=2.5
                // and k2=(6+7)/2=6.5.
                if (sum % 4 == 0)
                {
                    count = sum / 4;
                    if (count == 0)
                    {
                        count = 1;
                    }
                    int m = 0;
                    double preValue = 0;
                    // Keys are walked in ascending order and each key is repeated count times, so
                    // m is the 1-based rank of the current record in the sorted sample. preValue
                    // holds the record just before it, which lets a quartile be averaged from two
                    // neighbouring records.
                    foreach (var key in dataOfTransform.Keys)
                    {
                        double orginal = key;
                        for (int j = 0; j < dataOfTransform[orginal]; j++)
                        {
                            m++;
                            if (m == count + 1)
                            {
                                k1 = orginal;
                                k1 += preValue;
                                k1 = k1 / 2;
                            }
                            if (m == count * 3 + 1)
                            {
                                k2 = orginal;
                                k2 += preValue;
                                k2 = k2 / 2;
                            }
                            preValue = orginal;
                        }
                    }
                }
                else
                {
                    // For other totals each quartile is a single record, at ranks floor(sum/4) and
                    // floor(sum*3/4). For sum=10 that is the 2nd and the 7th record.
                    int kIndex1 = (int)Math.Floor(sum * 0.25);
                    int kIndex2 = (int)Math.Floor(sum * 0.75);
                    int mm = 0;
                    foreach (var key in dataOfTransform.Keys)
                    {
                        double orginal = key;
                        for (int j = 0; j < dataOfTransform[orginal]; j++)
                        {
                            mm++;
                            if (mm == kIndex1)
                            {
                                k1 = orginal;
                            }
                            if (mm == kIndex2)
                            {
                                k2 = orginal;
                                // The break leaves only the inner loop. Later keys still advance
                                // mm, but mm is already past both ranks, so k1 and k2 do not
                                // change again.
                                break;
                            }
                        }
                    }
                }
                #endregion

                #region 求中值
                // For sum=4 with values 1..4, count2=2, so the median is (2+3)/2=2.5.
                if (sum % 2 == 0)
                {
                    int count2 = sum / 2;
                    int m = 0;
                    double preValue = 0;
                    if (count2 == 0)
                    {
                        count2 = 1;
                    }
                    // This is the same rank walk as for the quartiles. When m reaches count2+1,
                    // preValue is the count2-th record, so the two middle records are averaged.
                    foreach (var key in dataOfTransform.Keys)
                    {
                        double orginal = key;
                        for (int j = 0; j < dataOfTransform[orginal]; j++)
                        {
                            m++;
                            if (m == count2 + 1)
                            {
                                middleDigit = orginal;
                                middleDigit += preValue;
                                middleDigit = middleDigit / 2;
                            }
                            preValue = orginal;
                        }
                    }
                }
                else
                {
                    // For sum=5, count2=3, so the 3rd sample is taken.
                    int count2 = (int)Math.Floor(sum * 0.5) + 1;
                    int m = 0;
                    foreach (var key in dataOfTransform.Keys)
                    {
                        double orginal = key;
                        for (int j = 0; j < dataOfTransform[orginal]; j++)
                        {
                            m++;
                            if (m == count2)
                            {
                                middleDigit = orginal;
                                break;
                            }
                        }
                    }
                }
                #endregion

                double p1 = 0;
                double q = 0;
                double q1 = 0;

                double p2 = 0;
                double p3 = 0;
                double p4 = 0;
                double q234 = 0;

                double value_sv = 0;
                int tempCount = 0;
                // One pass builds count-weighted sums of the second, third and fourth powers of
                // each value's deviation from the mean.
                foreach (var key in dataOfTransform.Keys)
                {
                    value_sv = key;
                    tempCount = dataOfTransform[value_sv];
                    q234 = value_sv - mean;

                    p1 += Math.Pow(q234, 2) * tempCount;

                    p3 += Math.Pow(q234, 3) * tempCount;
                    p4 += Math.Pow(q234, 4) * tempCount;
                }
                p2 = p1;
                // The standard deviation divides by sum-1 (sample form), while p2, p3 and p4 below
                // divide by sum (population moments).
                sd = Math.Pow(p1 / (sum - 1), 0.5);

                p2 = p2 / sum;
                p3 = p3 / sum;
                p4 = p4 / sum;
                // Zero spread, where every record shares one key, would divide by zero, so
                // skewness and kurtosis are set to 0 instead.
                if (p2 == 0)
                {
                    skew = 0;
                    kurtosis = 0;
                }
                else
                {
                    // For values 1, 2, 3 with one record each: mean 2, p2 = 2/3, p3 = 0, p4 = 2/3.
                    // That gives skew 0 and kurtosis (2/3)/(4/9) = 1.5. Kurtosis here is m4/m2²
                    // with no 3 subtracted.
                    skew = p3 / Math.Pow(p2, 1.5);
                    kurtosis = p4 / Math.Pow(p2, 2);
                }
            }

            this.MaxValue = max;
            this.MinValue = min;
            this.Sum = sum;
            this.Average = mean;
            this.Median = middleDigit;

            this.StdDev = sd;

            this.FirstQuartile = k1;
            this.ThirdQuartile = k2;
            this.Skewness = skew;
            this.Kurtosis = kurtosis;
        }

        /// <summary>
        /// 更新直方图分段信息
        /// </summary>
        public void UpdateSegmentInfos(int segmentCount)
        {
            // The result is an empty array when segmentCount is not positive or the transformed
            // table is empty.
            List<HistogramSegmentInfo> segments = new List<HistogramSegmentInfo>();
            if (segmentCount > 0)
            {
                double max = this.MaxValue;
                double min = this.MinValue;
                int sum = (int)this.Sum;

                SortedDictionary<double, int> dataOfTransform = this.TransformData;
                int[] segmentArray = new int[segmentCount];

                //步长：(最大值-最小值)/分段数
                double start = Math.Floor(min * 100000) * 0.00001;
                // start is min truncated down to 5 decimals, and the step is rounded up to 5
                // decimals, so start + segmentCount*stepLength reaches at least max. For min=0,
                // max=10 and segmentCount=4, the step is 2.5.
                double stepLength = Math.Ceiling((max - start) / segmentCount * 100000) * 0.00001;

                if (dataOfTransform.Count > 1)
                {
                    int index = 0;
                    int preIndex = 0;

                    double preValue = double.MinValue;

                    // segments[i] stands for bin i throughout. Bin 0 is created before the loop,
                    // with its lower bound at start.
                    HistogramSegmentInfo ii = new HistogramSegmentInfo();
                    ii.RangeMinValue = start;
                    ii.RangeMaxValue = start + stepLength;
                    ii.MinValue = start;
                    segments.Add(ii);

                    foreach (var key in dataOfTransform.Keys)
                    {
                        double originalValue = key;
                        int count = dataOfTransform[originalValue];
                        // The bin index comes from the distance to start. In the example above, 3
                        // falls in bin 1, while 10 gives index 4, which is past the last bin and
                        // is clamped to bin 3.
                        index = (int)Math.Floor(Math.Abs(originalValue - start) / stepLength);
                        if (index >= segmentArray.Length)
                        {
                            #region 处理最大值的情况
                            index = segmentArray.Length - 1;
                            #endregion
                        }
                        // A bin's MaxValue and Count are filled in only when a later bin begins,
                        // using preValue (the largest key seen in that bin) and its running total.
                        // Bins that are skipped over get empty entries, so the list index stays
                        // equal to the bin number.
                        if (index != preIndex)
                        {
                            #region 构造中间缺的值
                            if (index - preIndex != 1)
                            {
                                for (int i = preIndex + 1; i < index; i++)
                                {
                                    HistogramSegmentInfo ii3 = new HistogramSegmentInfo();
                                    ii3.RangeMinValue = start + i * stepLength;
                                    ii3.RangeMaxValue = ii3.RangeMinValue + stepLength;
                                    ii3.MinValue = 0;
                                    ii3.MaxValue = 0;
                                    ii3.Count = 0;
                                    segments.Add(ii3);
                                }
                                HistogramSegmentInfo ii2 = new HistogramSegmentInfo();
                                ii2.RangeMinValue = start + index * stepLength;
                                ii2.RangeMaxValue = ii2.RangeMinValue + stepLength;
                                ii2.MinValue = originalValue;
                                segments.Add(ii2);
                            }
                            else
                            {
                                HistogramSegmentInfo ii3 = new HistogramSegmentInfo();
                                ii3.RangeMinValue = start + index * stepLength;
                                ii3.RangeMaxValue = ii3.RangeMinValue + stepLength;
                                ii3.MinValue = originalValue;
                                segments.Add(ii3);
                            }
                            #endregion

                            #region 处理段值
                            if (index != 0)
                            {
                                segments[preIndex].MaxValue = preValue;
                                segments[preIndex].Count = segmentArray[preIndex];  
                            }  
                            #endregion
                        }
                        // segmentArray holds the running record total of each bin, indexed like
                        // segments.
                        segmentArray[index] = segmentArray[index] + count;
                        preIndex = index;

                        preValue = originalValue;
                    }
                    // Segments after the last value are added empty so the list reaches
                    // segmentCount entries.
                    if (preIndex < segmentCount - 1)
                    {
                        // Before padding, the last bin that held data is closed in the same way
                        // the loop closes bins.
                        segments[preIndex].MaxValue = preValue;
                        segments[preIndex].Count = segmentArray[preIndex];
                        for (int i = preIndex + 1; i < segmentCount; i++)
                        {
                            HistogramSegmentInfo ii4 = new HistogramSegmentInfo();
                            ii4.RangeMinValue = start + i * stepLength;
                            ii4.RangeMaxValue = ii4.RangeMinValue + stepLength;
                            ii4.MinValue = 0;
                            ii4.MaxValue = 0;
                            ii4.Count = 0;
                            segments.Add(ii4);
                        }
                    }
                    // The final bin's MaxValue is the top of the whole range rather than a data
                    // value. Its Count is set here because the loop never closes the bin it ends
                    // in. When padding was added, this count is 0.
                    segments[segmentCount - 1].MaxValue = start + segmentCount * stepLength;
                    segments[segmentCount - 1].Count = segmentArray[segmentCount - 1];
                }
                else if (dataOfTransform.Count == 1)
                {
                    // A single distinct value gives one zero-width segment at start that holds all
                    // records. start is that value truncated to 5 decimals.
                    HistogramSegmentInfo ii = new HistogramSegmentInfo();
                    ii.RangeMinValue = start;
                    ii.RangeMaxValue = start;
                    ii.MinValue = start;
                    ii.MaxValue = start;
                    ii.Count = sum;
                    segments.Add(ii);
                }
            }
            this.SegmentInfos = segments.ToArray();
        }

        /// <summary>
        /// Dispose empties the tables rather than releasing them. The constructor stores the
        /// caller's dictionary itself, so that dictionary is emptied too, and when the two fields
        /// alias, both calls clear the same object.
        /// </summary>
        public void Dispose()
        {
            if (this.m_sourceData != null)
            {
                this.m_sourceData.Clear();
            }
            if (this.m_transformData != null)
            {
                this.m_transformData.Clear();
            }
        }
    }
}
