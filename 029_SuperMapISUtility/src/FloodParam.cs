/*
 * Carries the inputs of a flood analysis: a grid dataset reference, the water height, an optional
 * area, highlight settings and whether to return the flooded region. It saves and restores these
 * fields through custom serialization. GetObjectData writes five keyed entries, and the private
 * constructor restores them, including the nested Geometry and Highlight objects.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 淹没分析参数类。
    /// </summary>
    [Serializable]
    public class FloodParam:ISerializable
    {
        /// <summary>
        /// 网格数据集的Datasource连接符，格式为：数据源连接符.数据集名，数据源连接符又分为数据源别名和数据集别名。
        /// </summary>
        public string Dataset;
        /// <summary>
        /// 淹没高度值。
        /// </summary>
        public double Height;
        /// <summary>
        /// 淹没地区范围，默认为null。当区域为null时，默认为网格整个数据集的范围。
        /// </summary>
        public Geometry Region;
        /// <summary>
        /// 高亮显示参数。
        /// </summary>
        public Highlight Highlight;
        /// <summary>
        /// 是否返回淹没面对象结果，默认值为true。
        /// </summary>
        public bool ReturnFloodRegion;

        /// <summary>
        /// 淹没分析参数类构造函数。
        /// </summary>
        public FloodParam()
        {
            // Only objects built through this constructor start with true. The serialization
            // constructor skips it and takes the value stored under RF.
            this.ReturnFloodRegion = true;
        }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Region and Highlight are stored as object entries. The formatter serializes them
            // with their own types' logic.
            info.AddValue("D", this.Dataset);
            info.AddValue("H", this.Height);
            info.AddValue("R", this.Region);
            info.AddValue("Hl", this.Highlight);
            info.AddValue("RF", this.ReturnFloodRegion);
        }

        private FloodParam(SerializationInfo info, StreamingContext context)
        {
            // All five keys must be present, because each is read unconditionally.
            this.Dataset = info.GetString("D");
            this.Height = info.GetDouble("H");
            this.Region = (Geometry)info.GetValue("R", typeof(Geometry));
            this.Highlight = (Highlight)info.GetValue("Hl", typeof(Highlight));
            this.ReturnFloodRegion = info.GetBoolean("RF");
        }
    }
}
