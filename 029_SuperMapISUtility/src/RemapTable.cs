/*
 * Describes how a reclassification maps grid values. It holds the mapping type, the break values
 * and the new values they map to, plus rules for missing and no-data cells. ReclassParam embeds
 * it. It serializes its nine fields under short keys, and the private constructor reads them back
 * in the same form.
 */
namespace SuperMap.IS.Utility
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    /// <summary>
    /// 重分类表类。
    /// </summary>
    [Serializable]
    public class RemapTable : ISerializable
    {
        #region 接口成员

        /// <summary>
        /// MappingType starts as RemapType.Unique. The other fields keep their type defaults of
        /// null, zero or false until they are set.
        /// </summary>
        public RemapType MappingType = RemapType.Unique;
        public double[] BreakValues;
        public double ChangeMissingValueTo;
        public bool ChangeMissingValueToNoData;
        public double ChangeNoDataTo;
        public double[] NewValues;
        /// <summary>
        /// Nothing here ties NewValuesCount to NewValues.Length. Each field is serialized exactly
        /// as it was set.
        /// </summary>
        public int NewValuesCount;
        public bool RetainMissingValue;
        public bool RetainNoData;
        #endregion

        /// <summary>
        /// 构造函数。
        /// </summary>
        public RemapTable() { }

        #region ISerializable 成员

        [SecurityPermission(
            SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("B", this.BreakValues);
            info.AddValue("C", this.ChangeMissingValueTo);
            info.AddValue("CN", this.ChangeMissingValueToNoData);
            info.AddValue("CD", this.ChangeNoDataTo);
            info.AddValue("M", this.MappingType);
            info.AddValue("N", this.NewValues);
            info.AddValue("NC", this.NewValuesCount);
            info.AddValue("RV", this.RetainMissingValue);
            info.AddValue("R", this.RetainNoData);
        }

        private RemapTable(SerializationInfo info, StreamingContext context)
        {
            // The arrays are read with GetValue and cast to double[]. An array that was written as
            // null comes back as null.
            this.BreakValues = (double[])info.GetValue("B", typeof(double[]));
            this.ChangeMissingValueTo = info.GetDouble("C");
            this.ChangeMissingValueToNoData = info.GetBoolean("CN");
            this.ChangeNoDataTo = info.GetDouble("CD");
            this.MappingType = (RemapType)info.GetValue("M", typeof(RemapType));
            this.NewValues = (double[])info.GetValue("N", typeof(double[]));
            this.NewValuesCount = info.GetInt32("NC");
            this.RetainMissingValue = info.GetBoolean("RV");
            this.RetainNoData = info.GetBoolean("R");
        }
        #endregion
    }
}
