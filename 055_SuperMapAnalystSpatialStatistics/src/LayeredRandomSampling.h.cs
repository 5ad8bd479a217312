namespace SuperMap.Analyst.SpatialStatistics
{
    /// <summary>
    /// SamplingParameter子类，分层随机抽样所使用的参数。 
    /// </summary>
    public class LayeredRandomSamplingParameter : SamplingParameter
    {
        /// <summary>
        /// 默认的构造函数，构造出来的抽样参数将设置为默认的参数。
        /// </summary>
        public LayeredRandomSamplingParameter()
        {
        }
    }
}
