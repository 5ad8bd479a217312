/*
 * Packs the inputs of a surface cut/fill volume analysis: two input dataset names, an output
 * dataset name and an overwrite flag. It saves and restores them through hand-written
 * serialization. GetObjectData writes four keyed entries, and the private constructor reads the
 * same four back by name, so the order of the calls does not matter.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 表面填挖体积分析参数类。
    /// </summary>
    [Serializable]
    public class CutFillParam : ISerializable
    {
        /// <summary>
        /// 开挖数据集。
        /// </summary>
        public string SourceDataset;
        /// <summary>
        /// 填挖数据集。
        /// </summary>
        public string TargetDataset;
        /// <summary>
        /// 表面填挖体积分析结果图层名。
        /// </summary>
        public string ResultDataset;
        /// <summary>
        /// 是否覆盖同名数据集，默认为false。
        /// </summary>
        public bool OverwriteIfExists;

        /// <summary>
        /// 表面填挖体积分析参数类构造函数。
        /// </summary>
        public CutFillParam() { }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The constructor reads all four keys unconditionally. If an entry is dropped or
            // renamed here, the constructor must change too, or deserialization throws on the
            // missing name.
            info.AddValue("SD", this.SourceDataset);
            info.AddValue("TD", this.TargetDataset);
            info.AddValue("RD", this.ResultDataset);
            info.AddValue("OIE", this.OverwriteIfExists);
        }

        private CutFillParam(SerializationInfo info, StreamingContext context)
        {
            // The formatter calls this constructor, so the public constructor never runs during
            // deserialization.
            this.SourceDataset = info.GetString("SD");
            this.TargetDataset = info.GetString("TD");
            this.ResultDataset = info.GetString("RD");
            this.OverwriteIfExists = info.GetBoolean("OIE");
        }
    }
}
