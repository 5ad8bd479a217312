using System;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 根据事件表数据集生成线/点数据集的创建参数类。
    /// </summary>
    [Serializable]
    public sealed class GenerateGeometryByEventTableParam
    {
        /// <summary>
        /// 路由数据集名
        /// </summary>
        public string RouteDataset;
        /// <summary>
        /// 路由数据集的ID字段名
        /// </summary>
        public string RouteIDField;
        /// <summary>
        /// 事件表数据集名
        /// </summary>
        public string EventTableDataset;
        /// <summary>
        /// 事件表数据集的关联ID字段名
        /// </summary>
        public string EventRouteIDField;
        /// <summary>
        /// 事件类型。
        /// </summary>
        public int EventType;

        /// <summary>
        /// 输出数据集名
        /// </summary>
        public string OutputDataset;
        /// <summary>
        /// 用在事件表数据集生成点的偏差字段
        /// </summary>
        public string MeasureField;
        /// <summary>
        /// 用在事件表数据集生成线的终点偏移误差字段
        /// </summary>
        public string MeasureFieldTo;
        /// <summary>
        /// 偏移量字段
        /// </summary>
        public string OffsetField;
        /// <summary>
        /// 误差字段
        /// </summary>
        public string ErrorField;
    }
}
