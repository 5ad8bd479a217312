/*
 * Holds the inputs of a statistics query: a layer name, the field to aggregate, a filter clause
 * and the statistic mode. It saves and restores these four fields through custom serialization.
 * GetObjectData writes the keys LN, FN, WC and SM. The protected constructor reads all four back,
 * so each key is required.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 统计查询参数。
    /// </summary>
    [Serializable]
    public class StatisticsQueryParam:ISerializable
    {
        /// <summary>
        /// 图层名称。
        /// </summary>
        public string LayerName;
        /// <summary>
        /// 统计要素的字段名称。
        /// </summary>
        public string FieldName;
        /// <summary>
        /// 过滤条件。
        /// </summary>
        public string WhereClause;
        /// <summary>
        /// 统计方式。
        /// </summary>
        public StatisticMode StatisticMode;

        /// <summary>
        /// 统计查询参数构造函数。
        /// </summary>
        public StatisticsQueryParam() { }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param> 
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The key names must match the names read in the constructor below. Unlike
            // OverlayStatisticsParam, the StatisticMode field here has no initializer, so it
            // defaults to the enum's zero value.
            info.AddValue("LN", this.LayerName);
            info.AddValue("FN", this.FieldName);
            info.AddValue("WC", this.WhereClause);
            // The enum is stored boxed, so it comes back through GetValue and a cast.
            info.AddValue("SM", this.StatisticMode);
        }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param> 
        protected StatisticsQueryParam(SerializationInfo info, StreamingContext context)
        {
            // The constructor is protected, so a subclass's serialization constructor can chain to
            // it.
            this.LayerName = info.GetString("LN");
            this.FieldName = info.GetString("FN");
            this.WhereClause = info.GetString("WC");
            this.StatisticMode = (StatisticMode)info.GetValue("SM", typeof(StatisticMode));
        }
    }
}
