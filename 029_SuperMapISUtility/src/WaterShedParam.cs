using System;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 汇水区域计算的输入参数。
    /// </summary>
    [Serializable]
    public sealed class WaterShedParam
    {
        /// <summary>流向数据集名称</summary>
        public string SourceDataset;

        /// <summary>参与计算的点</summary>
        public MapCoord[] Points;

        /// <summary>水流集名称</summary>
        public string PourDataset;

        /// <summary>结果数据集名称</summary>
        public string ResultDataset;

        /// <summary>是否覆盖同名结果数据集</summary>
        public bool OverwriteIfExists;
    }

    /// <summary>
    /// 汇水区域计算的结果。
    /// </summary>
    [Serializable]
    public sealed class WaterShedResult
    {
        /// <summary>分析是否成功</summary>
        public bool Succeed;

        /// <summary>结果数据集名称</summary>
        public string ResultDataset;

        /// <summary>分析失败时的提示信息</summary>
        public string Message;
    }
}
