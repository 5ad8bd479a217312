using System;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 累积汇水量计算的输入参数。
    /// </summary>
    [Serializable]
    public sealed class FlowAccumulationParam
    {
        /// <summary>源数据集名称</summary>
        public string Dataset;

        /// <summary>结果数据集名称</summary>
        public string ResultDataset;

        /// <summary>是否覆盖同名结果数据集</summary>
        public bool OverwriteIfExists;
    }

    /// <summary>
    /// 累积汇水量计算的结果。
    /// </summary>
    [Serializable]
    public sealed class FlowAccumulationResult
    {
        /// <summary>分析是否成功</summary>
        public bool Succeed;

        /// <summary>结果数据集名称</summary>
        public string ResultDataset;

        /// <summary>分析失败时的提示信息</summary>
        public string Message;
    }
}
