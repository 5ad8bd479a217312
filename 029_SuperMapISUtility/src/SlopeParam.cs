using System;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 坡度分析的输入参数。
    /// </summary>
    [Serializable]
    public sealed class SlopeParam
    {
        /// <summary>源数据集名称</summary>
        public string Dataset;

        /// <summary>坡度的表示方式</summary>
        public SlopeType SlopeType;

        /// <summary>高程缩放系数</summary>
        public double ZFactor;

        /// <summary>结果数据集名称</summary>
        public string ResultDataset;

        /// <summary>是否覆盖同名结果数据集</summary>
        public bool OverwriteIfExists;
    }

    /// <summary>
    /// 坡度分析的结果。
    /// </summary>
    [Serializable]
    public sealed class SlopeResult
    {
        /// <summary>分析是否成功</summary>
        public bool Succeed;

        /// <summary>结果数据集名称</summary>
        public string ResultDataset;

        /// <summary>分析失败时的提示信息</summary>
        public string Message;
    }
}
