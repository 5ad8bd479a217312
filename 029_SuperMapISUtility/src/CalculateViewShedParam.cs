/*
 * Carries the inputs of a ground line-of-sight analysis: the source dataset, the observer point,
 * the view radius, the output dataset name and an overwrite flag. It saves and restores these
 * values through .NET custom serialization. GetObjectData writes each field under a short key, and
 * the private constructor reads the same keys back, so the two methods must always use matching
 * names.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 地面通视分析参数类。
    /// </summary>
    [Serializable]
    public class CalculateViewShedParam : ISerializable
    {
        /// <summary>
        /// 地面通视分析使用的数据集。
        /// </summary>
        public string Dataset;
        /// <summary>
        /// 观察点。
        /// </summary>
        public Point3D ViewPoint;
        /// <summary>
        /// 视距。
        /// </summary>
        public double ViewRadius;
        /// <summary>
        /// 地面通视分析结果图层名。
        /// </summary>
        public string ResultDataset;
        /// <summary>
        /// 是否覆盖同名数据集，默认为false。
        /// </summary>
        public bool OverwriteIfExists;

        /// <summary>
        /// 地面通视分析参数类构造函数。
        /// </summary>
        public CalculateViewShedParam() { }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // These five keys must match the names read in the serialization constructor. Renaming
            // one breaks reading any data that was written earlier. ViewPoint is stored as an
            // object, so it is written through Point3D's own GetObjectData.
            info.AddValue("D", this.Dataset);
            info.AddValue("VP", this.ViewPoint);
            info.AddValue("VR", this.ViewRadius);
            info.AddValue("RD", this.ResultDataset);
            info.AddValue("OIE", this.OverwriteIfExists);
        }

        private CalculateViewShedParam(SerializationInfo info, StreamingContext context)
        {
            // The formatter calls this constructor, not the public one. Every key is required,
            // because GetValue and the typed getters throw when a name is missing from the
            // SerializationInfo.
            this.Dataset = info.GetString("D");
            this.ViewPoint = (Point3D)info.GetValue("VP", typeof(Point3D));
            this.ViewRadius = info.GetDouble("VR");
            this.ResultDataset = info.GetString("RD");
            this.OverwriteIfExists = info.GetBoolean("OIE");
        }
    }
}
