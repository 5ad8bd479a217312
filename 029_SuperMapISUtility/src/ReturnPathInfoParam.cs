/*
 * Holds the options for returning route details: whether to return the path table, the node and
 * edge name fields, and the path guide settings (flag, separator and unit). It saves and restores
 * these through custom serialization. GetObjectData always writes six entries. The protected
 * constructor reads the first three unconditionally and reads the guide settings only when the
 * payload holds more than three entries.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 返回行驶方向类。
    /// </summary>
    [Serializable]
    public class ReturnPathInfoParam : ISerializable
    {
        /// <summary>
        /// 是否返回路由结果的详细信息表。
        /// </summary>
        public bool ReturnPathTable;
        /// <summary>
        /// 节点名字段。
        /// </summary>
        public string NodeNameField;
        /// <summary>
        /// 弧线名字段。
        /// </summary>
        public string EdgeNameField;
        /// <summary>
        /// 是否返回路径引导。
        /// </summary>
        public bool ReturnPathGuide;
        /// <summary>
        /// 路径引导的分隔符。
        /// </summary>
        public string PathGuideSeparator;
        /// <summary>
        /// 路径引导的长度单位。
        /// </summary>
        public string PathGuideUnit;

        /// <summary>
        /// 返回行驶方向类构造函数。
        /// </summary>
        public ReturnPathInfoParam() { }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Six entries are written. R, N and E are the core keys, and RPG, S and U are the
            // guide keys that the constructor treats as optional.
            info.AddValue("R", this.ReturnPathTable);
            info.AddValue("N", this.NodeNameField);
            info.AddValue("E", this.EdgeNameField);
            info.AddValue("RPG", this.ReturnPathGuide);
            info.AddValue("S", this.PathGuideSeparator);
            info.AddValue("U", this.PathGuideUnit);
        }

        /// <summary>
        /// 用于反序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        protected ReturnPathInfoParam(SerializationInfo info, StreamingContext context)
        {
            // These three keys are required in every payload.
            this.ReturnPathTable = info.GetBoolean("R");
            this.NodeNameField = info.GetString("N");
            this.EdgeNameField = info.GetString("E");
            // The count decides whether the guide keys can be read. A payload with only R, N and E
            // gives 3, so ReturnPathGuide stays false and the separator and unit stay null. The
            // six entries written above give 6, so all three guide values are read.
            int memberCount = info.MemberCount;
            if (memberCount > 3)
            {
                this.ReturnPathGuide = info.GetBoolean("RPG");
                this.PathGuideSeparator = info.GetString("S");
                this.PathGuideUnit = info.GetString("U");
            }
        }
    }
}
