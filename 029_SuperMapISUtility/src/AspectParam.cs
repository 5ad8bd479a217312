using System;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 坡向分析的输入参数。
    /// </summary>
    [Serializable]
    public sealed class AspectParam
    {
        /// <summary>源数据集名称</summary>
        public string Dataset;

        /// <summary>结果数据集名称</summary>
        public string ResultDataset;

        /// <summary>是否覆盖同名结果数据集</summary>
        public bool OverwriteIfExists;
    }

    /// <summary>
    /// 坡向分析的结果。
    /// </summary>
    [Serializable]
    public sealed class AspectResult
    {
        /// <summary>分析是否成功</summary>
        public bool Succeed;

        /// <summary>结果数据集名称</summary>
        public string ResultDataset;

        /// <summary>分析失败时的提示信息</summary>
        public string Message;
    }
}
