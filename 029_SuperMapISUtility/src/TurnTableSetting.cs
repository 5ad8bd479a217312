/*
 * Names a turn table dataset and the fields in it that hold the from-edge ID, the node ID, the
 * to-edge ID and the weight. All five values are strings that the caller sets directly.
 * GetObjectData stores them under the keys TU, TRNF, TRNN, TRNT and TRNW, and the private
 * constructor reads the same keys back.
 */
namespace SuperMap.IS.Utility
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// 拐向表设置类。用于用户在使用纯网络分析服务的时候，添加拐向表数据集，并对拐向表数据集的字段进行指定，也就是说用于设置拐向表参数对象。
    /// </summary>
    [Serializable]
    public class TurnTableSetting : ISerializable
    {
        public string TurnTableName;
        public string TRNFromEdgeIDField;
        public string TRNNodeIDField;
        public string TRNToEdgeIDField;
        public string TRNWeightField;

        /// <summary>
        /// 用于设置拐向表的参数，包括拐向表名称以及拐向表的字段。
        /// </summary>
        public TurnTableSetting() { }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("TU", this.TurnTableName);
            info.AddValue("TRNF", this.TRNFromEdgeIDField);
            info.AddValue("TRNN", this.TRNNodeIDField);
            info.AddValue("TRNT", this.TRNToEdgeIDField);
            info.AddValue("TRNW", this.TRNWeightField);
        }

        /// <summary>
        /// If any of these keys is missing from the stored data, GetString throws a
        /// SerializationException.
        /// </summary>
        private TurnTableSetting(SerializationInfo info, StreamingContext context)
        {
            this.TurnTableName = info.GetString("TU");
            this.TRNFromEdgeIDField = info.GetString("TRNF");
            this.TRNNodeIDField = info.GetString("TRNN");
            this.TRNToEdgeIDField = info.GetString("TRNT");
            this.TRNWeightField = info.GetString("TRNW");
        }
    }
}
