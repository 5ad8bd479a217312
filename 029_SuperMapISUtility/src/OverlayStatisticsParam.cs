/*
 * Carries the inputs of an overlay statistics analysis: the zone dataset, the field, the value
 * dataset, the no-value handling, the statistic mode, the output dataset, the table name and an
 * overwrite flag. It saves and restores all eight fields through custom serialization.
 * GetObjectData and the private constructor share one set of keys. Because lookup is by name, the
 * order of the calls does not have to follow the field order.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 叠加分析统计参数类。
    /// </summary>
    [Serializable]
    public class OverlayStatisticsParam : ISerializable
    {
        /// <summary>
        /// 统计区域数据集名称。
        /// </summary>
        public string ZoneDataset;
        /// <summary>
        /// 要统计的字段名称。
        /// </summary>
        public string FieldName;
        /// <summary>
        /// 被统计的数据集名称。
        /// </summary>
        public string ValueDataset;
        /// <summary>
        /// 是否忽略无值区。
        /// </summary>
        public bool IgnoreNoValue;
        /// <summary>
        /// 叠加分析统计方式。
        /// </summary>
        public StatisticMode StatisticMode = StatisticMode.Max;
        /// <summary>
        /// 结果数据集名称。
        /// </summary>
        public string ResultDataset;
        /// <summary>
        /// 专题表名称。
        /// </summary>
        public string TableDataset;
        /// <summary>
        /// 是否覆盖同名数据集。
        /// </summary>
        public bool OverwriteIfExists;

        /// <summary>
        /// 叠加分析统计参数类构造函数。
        /// </summary>
        public OverlayStatisticsParam() { }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // SM is written before INV, which differs from the order the fields are declared. This
            // is harmless, because values are read back by name, not by position.
            info.AddValue("ZD", this.ZoneDataset);
            info.AddValue("FN", this.FieldName);
            info.AddValue("VD", this.ValueDataset);
            // The enum is stored boxed as an object, so the constructor reads it with GetValue and
            // a cast rather than a typed getter.
            info.AddValue("SM", this.StatisticMode);
            info.AddValue("INV", this.IgnoreNoValue);
            info.AddValue("RD", this.ResultDataset);
            info.AddValue("TD", this.TableDataset);
            info.AddValue("OIE", this.OverwriteIfExists);
        }

        private OverlayStatisticsParam(SerializationInfo info, StreamingContext context)
        {
            // The field initializer that sets StatisticMode to Max runs before this body. The
            // stored SM value then replaces it.
            this.ZoneDataset = info.GetString("ZD");
            this.FieldName = info.GetString("FN");
            this.ValueDataset = info.GetString("VD");
            this.StatisticMode = (StatisticMode)info.GetValue("SM", typeof(StatisticMode));
            this.IgnoreNoValue = info.GetBoolean("INV");
            this.ResultDataset = info.GetString("RD");
            this.TableDataset = info.GetString("TD");
            // All eight keys are required.
            this.OverwriteIfExists = info.GetBoolean("OIE"); 
        }
    }
}
