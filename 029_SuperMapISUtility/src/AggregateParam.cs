/*
 * Carries the settings for one aggregation run: the source and result dataset names, a cell
 * factor, the statistic to apply, and three flags. Callers create it with the public constructor
 * and set the fields directly. GetObjectData writes each field under a short key, and the private
 * constructor reads the same keys back, so the two key lists must stay in step.
 */
namespace SuperMap.IS.Utility
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    /// <summary>
    /// 采样分析参数类，设置采样分析服务中变换的各个参数。
    /// </summary>
    [Serializable]
    public sealed class AggregateParam : ISerializable
    {
        public string Dataset;
        public int CellFactor;
        public AggregationType AggregationType;
        /// <summary>
        /// Expand and Nodata start true, unlike OverwriteIfExists. On deserialization the stored
        /// values replace these defaults.
        /// </summary>
        public bool Expand = true;
        public bool Nodata = true;
        public string ResultDataset;
        public bool OverwriteIfExists;

        public AggregateParam() { }
        [SecurityPermission(
            SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("D", this.Dataset);
            info.AddValue("C", this.CellFactor);
            info.AddValue("A", this.AggregationType);
            info.AddValue("E", this.Expand);
            info.AddValue("N", this.Nodata);
            info.AddValue("RD", this.ResultDataset);
            info.AddValue("OIE", this.OverwriteIfExists);
        }

        private AggregateParam(SerializationInfo info, StreamingContext context)
        {
            this.Dataset = info.GetString("D");
            this.CellFactor = info.GetInt32("C");
            this.AggregationType = (AggregationType)info.GetValue("A", typeof(AggregationType));
            this.Expand = info.GetBoolean("E");
            this.Nodata = info.GetBoolean("N");
            this.ResultDataset = info.GetString("RD");
            this.OverwriteIfExists = info.GetBoolean("OIE");
        }
    }
}
