namespace SuperMap.Analyst.SpatialStatistics
{
    /// <summary>
    /// SamplingParameter子类，简单随机抽样所使用的参数。 
    /// </summary>
    public class SimpleRandomSamplingParameter:SamplingParameter
    {
        /// <summary>
        /// 默认的构造函数，构造出来的抽样参数将设置为默认的参数。
        /// </summary>
        public SimpleRandomSamplingParameter()
        {
        }
    }


}
