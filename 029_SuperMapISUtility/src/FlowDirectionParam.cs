using System;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 流向分析的输入参数。
    /// </summary>
    [Serializable]
    public sealed class FlowDirectionParam
    {
        /// <summary>源数据集名称</summary>
        public string Dataset;

        /// <summary>结果数据集名称</summary>
        public string ResultDataset;

        /// <summary>是否覆盖同名结果数据集</summary>
        public bool OverwriteIfExists;

        /// <summary>是否强制水流流向格网边缘</summary>
        public bool ForceFlowAtEdge;

        /// <summary>是否生成分割线数据集</summary>
        public bool CreateDrop;

        /// <summary>分割线数据集名称</summary>
        public string DropGridName;
    }

    /// <summary>
    /// 流向分析的结果。
    /// </summary>
    [Serializable]
    public sealed class FlowDirectionResult
    {
        /// <summary>分析是否成功</summary>
        public bool Succeed;

        /// <summary>结果数据集名称</summary>
        public string ResultDataset;

        /// <summary>分析失败时的提示信息</summary>
        public string Message;
    }
}
