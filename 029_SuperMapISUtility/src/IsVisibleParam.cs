using System;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 通视分析的输入参数。
    /// </summary>
    [Serializable]
    public sealed class IsVisibleParam
    {
        /// <summary>源数据集名称</summary>
        public string Dataset;

        /// <summary>观察点的集合</summary>
        public Point3D[] Points;
    }

    /// <summary>
    /// 通视分析的结果。
    /// </summary>
    [Serializable]
    public sealed class IsVisibleResult
    {
        /// <summary>与观察点对应的通视结果</summary>
        public bool[] Succeeds;

        /// <summary>分析失败时的提示信息</summary>
        public string Message;
    }
}
