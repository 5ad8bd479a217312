/*
 * Holds the cell values of a grid dataset as a sorted map from each value to how often it occurs,
 * and derives summary statistics from that map. The map must be filled through GridValuesInfo
 * before CalculateStatisticValue runs. That method walks the keys in ascending order and sets the
 * minimum, maximum, mean, quartiles, median, standard deviation, skewness and kurtosis, which the
 * properties expose. Count is recomputed from the map on every read. The other statistics keep
 * their last calculated values until CalculateStatisticValue runs again. The copy constructor
 * builds a separate map and copies the statistics into the new instance.
 */
using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 描述栅格数据集的数值特征类
    /// </summary>
    class GridElementValues
    {
        double m_maxValue;//栅格数据集数值的最大值
        double m_minValue;//栅格数据集数值的最小值
        double m_meanValue;//栅格数据集数值的平均值
        double m_stdDev;//栅格数据集数值标准偏差
        /// <summary>
        /// Moment skewness set by CalculateStatisticValue; it is zero when every value is equal.
        /// </summary>
        double m_skewness;//栅格数据集数值
        double m_kurtosis;  //统计分布的分布曲线的陡缓。由 m_kurtosis 属性返回的值可以解释为：正态分布的峰值正好为 3.。峰值大于 3 意味着峰陡一些，而峰值小于 3 则意味着峰较缓。
        double m_firstQuartile;//栅格数据集数值的第一四分位数
        double m_median;//栅格数据集数值的中值
        double m_thirdQuartile;//栅格数据集数值的第三四分位数
        /// <summary>
        /// Overwritten on every read of Count and not copied by the copy constructor, so it only
        /// reflects the map at the last read.
        /// </summary>
        int m_count;//栅格数据集数值总个数
        /// <summary>
        /// 栅格数据集的像元值,以数值升序排序并保存数值出现的次数
        /// </summary>
        SortedDictionary<double, int> m_gridValuesInfo;

        /// <summary>
        /// 栅格数据集的数值最大值
        /// </summary>
        public double MaxValue
        {
            get { return m_maxValue; }
            set { m_maxValue = value; }
        }

        /// <summary>
        /// 栅格数据集的数值最小值
        /// </summary>
        public double MinValue
        {
            get { return m_minValue; }
            set { m_minValue = value; }
        }

        /// <summary>
        /// 栅格数据集数值的平均值
        /// </summary>
        public double MeanValue
        {
            get { return m_meanValue; }
            set { m_meanValue = value; }
        }

        /// <summary>
        /// 栅格数据集数值的标准偏差
        /// </summary>
        public double StdDev
        {
            get { return m_stdDev; }
        }

        /// <summary>
        /// 栅格数值数据集数值的单侧性
        /// </summary>
        public double Skewness
        {
            get { return m_skewness; }
        }

        /// <summary>
        /// 栅格数据集数值的统计分布的陡缓
        /// </summary>
        public double Kurtosis
        {
            get { return m_kurtosis; }
        }

        /// <summary>
        /// 栅格数据集数值的第一四分位数
        /// </summary>
        public double FirstQuartile
        {
            get { return m_firstQuartile; }
        }

        /// <summary>
        /// 栅格数值数据集数值的中值
        /// </summary>
        public double Median
        {
            get { return m_median; }
        }

        /// <summary>
        /// 栅格数据集数值的第三四分位数
        /// </summary>
        public double ThirdQuartile
        {
            get { return m_thirdQuartile; }
        }       

        /// <summary>
        /// 统计栅格数据集数值的个数
        /// </summary> 
        public int Count
        {
            get
            {
                // Sums the occurrence counts rather than counting keys: for the map {1:2, 4:1} the
                // result is 3, and an empty map gives 0.
                m_count = 0;                
                foreach (double value in m_gridValuesInfo.Keys)
                {
                    int CurrentCount = m_gridValuesInfo[value];
                    m_count += CurrentCount;
                }
                return m_count;               
            }
        }     

        /// <summary>
        /// 栅格数据集数值信息
        /// </summary>
        public SortedDictionary<double, int> GridValuesInfo
        {
            get { return m_gridValuesInfo; }
            // Assigning replaces the map reference, so this instance and the caller then share the
            // same dictionary object.
            set { m_gridValuesInfo = value; }
        }

        public GridElementValues()
        {
            m_gridValuesInfo = new SortedDictionary<double, int>();
        }

        /// <summary>
        /// Adds every entry into a new dictionary, so later edits to either map do not affect the
        /// other; keys come from a dictionary, so Add meets no duplicates.
        /// </summary>
        public GridElementValues(GridElementValues GridElementValues)
        {
            m_gridValuesInfo = new SortedDictionary<double, int>();

            foreach (double value in GridElementValues.GridValuesInfo.Keys)
            {
                m_gridValuesInfo.Add(value, GridElementValues.GridValuesInfo[value]);
            }
            m_maxValue = GridElementValues.MaxValue;
            m_minValue = GridElementValues.MinValue;
            m_meanValue = GridElementValues.MeanValue;
            m_stdDev = GridElementValues.StdDev;
            m_skewness = GridElementValues.Skewness;
            m_kurtosis = GridElementValues.Kurtosis;
            m_firstQuartile = GridElementValues.FirstQuartile;
            m_median = GridElementValues.Median;
            m_thirdQuartile = GridElementValues.ThirdQuartile;
        }

        /// <summary>
        /// 清空
        /// </summary>
        public void Clear()
        {
            // Only empties the map; the statistic fields keep their old values until
            // CalculateStatisticValue is called.
            m_gridValuesInfo.Clear();
        }

        /// <summary>
        /// Sets Max to double.MinValue and Min to double.MaxValue as inverted sentinels, and zeroes
        /// the remaining statistics.
        /// </summary>
        private void SetDefaultValue()
        {
            m_maxValue = double.MinValue;
            m_minValue = double.MaxValue;
            m_meanValue = 0;
            m_stdDev = 0;
            m_skewness = 0;
            m_kurtosis = 0;
            m_firstQuartile = 0;
            m_median = 0;
            m_thirdQuartile = 0;
        }

		/// <summary>
		/// 计算栅格数据集的GridStatistic类型的元素（数值的各种特征）
		/// </summary>
		public bool CalculateStatisticValue()
		{
            bool result = false;
            try
            {
                // An empty map takes the else branch, which resets the statistics to their
                // defaults and still reports success.
                if (this.Count > 0)
                {
                    int totalCount = this.Count;
                    //计算栅格数据集的数值最大值和数值最小值
                    m_minValue = double.MaxValue;
                    m_maxValue = double.MinValue;
                    // Checks every key against the running extremes; with ascending keys this ends
                    // with the first and last key.
                    foreach (double value in m_gridValuesInfo.Keys)
                    {
                        if (value < m_minValue)
                        {
                            m_minValue = value;
                        }
                        if (value > m_maxValue)
                        {
                            m_maxValue = value;
                        }
                    }

                    //计算栅格数据集数值的平均值
                    double sumValue = 0;
                    foreach (double value in GridValuesInfo.Keys)
                    {
                        int count = m_gridValuesInfo[value];//获取每一个像元值的个数
                        sumValue = sumValue + (value * count);
                    }
                    // Frequency-weighted mean: the map {1:2, 4:1} gives (1*2 + 4*1) / 3 = 2.
                    m_meanValue = sumValue / totalCount;

                    //计算栅格数据集数值第一四分位数和第三四分位数
                    if (totalCount % 4 == 0)//数值的个数为4的倍数
                    {
                        // Walks the ranks one occurrence at a time, and tempValue holds the value
                        // at the previous rank. For n = 8, splitCount is 2, so the first quartile
                        // averages ranks 2 and 3 and the third quartile averages ranks 6 and 7.
                        int splitCount = totalCount / 4;
                        if (splitCount == 0)
                            splitCount = 1;

                        int sumCount = 0;
                        double tempValue = 0;
                        foreach (double value in m_gridValuesInfo.Keys)
                        {
                            int count = m_gridValuesInfo[value];
                            for (int i = 0; i < count; i++)
                            {
                                sumCount++;
                                if (sumCount == splitCount + 1)
                                {
                                    m_firstQuartile = value;
                                    m_firstQuartile = m_firstQuartile + tempValue;
                                    m_firstQuartile = m_firstQuartile / 2;
                                }
                                if (sumCount == splitCount * 3 + 1)
                                {
                                    m_thirdQuartile = value;
                                    m_thirdQuartile = m_thirdQuartile + tempValue;
                                    m_thirdQuartile = m_thirdQuartile / 2;
                                }
                                tempValue = value;
                            }
                        }
                    }
                    else
                    {
                        // When the count is not a multiple of 4, each quartile is taken directly
                        // at a floor rank. For n = 10 the first quartile is the value at rank 2
                        // and the third at rank floor(7.5) = 7.
                        int firstNumValue = (int)Math.Floor((totalCount * 0.25));
                        int thirdNumValue = (int)Math.Floor((totalCount * 0.75));
                        int currentCount = 0;
                        foreach (double value in m_gridValuesInfo.Keys)
                        {
                            int count = m_gridValuesInfo[value];
                            for (int i = 0; i < count; i++)
                            {
                                currentCount++;
                                if (currentCount == firstNumValue)
                                {
                                    m_firstQuartile = value;
                                }
                                if (currentCount == thirdNumValue)
                                {
                                    m_thirdQuartile = value;
                                    break;
                                }
                            }
                        }
                    }

                    //计算栅格数据集数值中值
                    if (totalCount % 2 == 0)//数值的个数为偶数个
                    {
                        // An even count averages the values at ranks n/2 and n/2 + 1, using
                        // tempValue from the previous rank. For n = 4 that is ranks 2 and 3.
                        int median = totalCount / 2;
                        int sumCount = 0;
                        double tempValue = 0;
                        if (median == 0)
                            median = 1;

                        foreach (double value in m_gridValuesInfo.Keys)
                        {
                            int count = m_gridValuesInfo[value];
                            for (int i = 0; i < count; i++)
                            {
                                sumCount++;
                                if (sumCount == median + 1)
                                {
                                    m_median = value;
                                    m_median = m_median + tempValue;
                                    m_median = m_median / 2;
                                }
                                tempValue = value;
                            }
                        }
                    }
                    else
                    {
                        // For an odd count this takes the value at rank floor(n/2) + 1, the middle
                        // rank. For n = 5 that is rank 3, and for n = 1 it is rank 1.
                        int median = (int)Math.Floor((totalCount * 0.5)) + 1;
                        int currentCount = 0;
                        foreach (double value in m_gridValuesInfo.Keys)
                        {
                            int count = m_gridValuesInfo[value];
                            for (int i = 0; i < count; i++)
                            {
                                currentCount++;
                                if (currentCount == median)
                                {
                                    m_median = value;
                                    break;
                                }
                            }
                        }
                    }

                    //计算栅格类型的数据集的标准偏差，单侧性和分布曲线的陡缓
                    double sumResult = 0;
                    double resultPow2 = 0;               //分布曲线的陡缓
                    double resultPow3 = 0;          //数值的单侧性
                    double Pow = 0;
                    double Variance = 0;
                    // Accumulates frequency-weighted powers of deviation from the mean. sumResult
                    // takes squares, resultPow3 cubes and resultPow2 fourth powers.
                    foreach (double value in m_gridValuesInfo.Keys)
                    {
                        int PerCount = m_gridValuesInfo[value];
                        Variance = value - m_meanValue;
                        //Pow2
                        sumResult = sumResult + (Math.Pow(Variance, 2) * PerCount);
                        //Pow3
                        resultPow3 += (Math.Pow(Variance, 3) * PerCount);
                        resultPow2 = resultPow2 + (Math.Pow(Variance, 4) * PerCount);
                    }
                    Pow = sumResult;
                    // The standard deviation divides by n - 1. For values 1, 1, 4 (mean 2) the
                    // squared deviations sum to 6, and sqrt(6 / 2) gives about 1.732.
                    m_stdDev = Math.Pow(sumResult / (totalCount - 1), 0.5);
                    // Pow becomes the variance divided by n, 6 / 3 = 2 in that example, and serves
                    // as the second moment for skewness and kurtosis.
                    Pow = Pow / totalCount;
                    resultPow3 = resultPow3 / totalCount;
                    resultPow2 = resultPow2 / totalCount;
                    // If every value equals the mean, the second moment is zero, and both shape
                    // measures are set to 0 instead of dividing by it.
                    if (Pow == 0)
                    {
                        m_skewness = 0;
                        m_kurtosis = 0;
                    }
                    else
                    {
                        // Skewness is m3 / m2^1.5 and kurtosis is m4 / m2^2, with no 3 subtracted.
                        // For 1, 1, 4: m3 = 6/3 = 2, giving 2 / 2.828 ≈ 0.707, and m4 = 18/3 = 6,
                        // giving 6 / 4 = 1.5.
                        m_skewness = resultPow3 / Math.Pow(Pow, 1.5);
                        m_kurtosis = resultPow2 / Math.Pow(Pow, 2);
                    }
                    result = true;
                }
                else
                {
                    this.SetDefaultValue();
                    result = true;
                }
                GC.Collect();
            }
            catch (Exception ex)
            {
                // Only the stack trace goes to the application output; result stays false, so
                // callers see the failure through the return value.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
		}

    }
}
