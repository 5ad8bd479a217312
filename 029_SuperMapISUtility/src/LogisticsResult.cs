namespace SuperMap.IS.Utility
{
    using System;
    using System.Data;

    /// <summary>
    /// <para>${utilitytype_logisticsresult_description}</para>       
    /// <para>${utilitytype_logisticsresult_use1}</para>
    /// </summary>
    ///<example>
    /// <para>${utilitytype_logisticsresult_example}</para>       
    /// </example>   
    /// <remarks>
    /// <para>${utilitytype_logisticsresult_remartks1}</para>         
    /// </remarks>
    [Serializable]
    public class LogisticsResult
    {
        /// <summary>是否成功</summary>
        public bool Succeed;
        /// <summary>错误信息</summary>
        public string Message;
        /// <summary>物流分析结果路径集合</summary>
        public LogisticsRouteResult[] LogisticsRouteResults;
        /// <summary>
        /// 物流分析结果路线表中路线的序号集合
        /// </summary>
        public int[] ResultIndex;
        /// <summary>物流分析路线结果图</summary>
        public MapImage MapResult;
        /// <summary>
        /// 路径列表
        /// </summary>
        public System.Data.DataTable PathTable;
        /// <summary>
        /// Carries no attribute; it is serialized along with the other public fields of this class.
        /// </summary>
        public double[] Costs;
        /// <summary>
        /// 若启用了指向，则需要指向信息列表
        /// 其中第ｉ个元素表示从路径中的第i-2个点走向第i-１个点后，是向左还是右走还是不动．
        /// </summary>
        public PathGuide[] PathGuides;

    }
}
