namespace SuperMap.Desktop
{
    /// <summary>
    /// 管网分析参数设置类
    /// </summary>
    internal class PipeAnalystParameter
    {
        /// <summary>
        /// 设置或返回判断是否为阀门的字段名，默认使用字段“SMID”。对于用户而言，可以添加字段作为阀门是否关闭的字段，
        /// 字段设置分为：
        /// IsDefault 是否默认，默认该弧段通行；
        /// IsValveOn 阀门是否开启，如果默认通行的情况下，阀门开启也是通行的状态，该属性对管线的连通分析有效；
        /// IsUseGate 是否关闭该弧段，如果关闭，管线不进行分析，如果没有关闭且设置了阀门，则关闭管线上的阀门。
        /// </summary>
        public string IsValveField { get; set; }

        /// <summary>
        /// 分析类型
        /// </summary>
        public PipeAnalystType AnalystType { get; set; }
              
        /// <summary>
        /// By default the valve field is "SMID" and the analysis type is IsUsedRule.
        /// </summary>
        public PipeAnalystParameter() 
        {
            IsValveField = "SMID";
            AnalystType = PipeAnalystType.IsUsedRule; 
        }
    }
}
