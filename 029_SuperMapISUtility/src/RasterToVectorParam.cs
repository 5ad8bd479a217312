using System;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 栅格矢量化的输入参数。
    /// </summary>
    [Serializable]
    public sealed class RasterToVectorParam
    {
        /// <summary>源数据集名称</summary>
        public string Dataset;

        /// <summary>输出数据集类型</summary>
        public LayerType Type;

        /// <summary>属性字段名</summary>
        public string FieldName;

        /// <summary>结果数据集名称</summary>
        public string ResultDataset;

        /// <summary>是否覆盖同名结果数据集</summary>
        public bool OverwriteIfExists;
    }

    /// <summary>
    /// 栅格矢量化的结果。
    /// </summary>
    [Serializable]
    public sealed class RasterToVectorResult
    {
        /// <summary>分析是否成功</summary>
        public bool Succeed;

        /// <summary>结果数据集名称</summary>
        public string ResultDataset;

        /// <summary>分析失败时的提示信息</summary>
        public string Message;
    }
}
