/*
 * Lists which parts of a route analysis result to return: the costs, the edge and node IDs, the
 * node positions, the path guide and the path table, plus the edge and node name fields.
 * GetObjectData writes each of the seven fields under a short key. The protected constructor reads
 * those same seven keys back, so the two methods must stay in step.
 */
using System;
using System.Runtime.Serialization;


namespace SuperMap.IS.Utility
{
    /// <summary>
    /// RouteReturnOption描述路径分析方案所包含的结果信息。
    /// </summary>
    [Serializable]
    public class RouteReturnOption
    {
        /// <summary>
        /// 是否返回路由权重值。
        /// </summary>
        public bool ReturnCosts;
        /// <summary>
        /// 是否返回弧段ID和节点ID。
        /// </summary>
        public bool ReturnEdgeIDsAndNodeIDs;
        /// <summary>
        /// 是否返回节点点坐标。
        /// </summary>
        public bool ReturnNodePositions;
        /// <summary>
        /// 弧段名字段。
        /// </summary>
        public string EdgeNameField;
        /// <summary>
        /// 节点名字段。
        /// </summary>
        public string NodeNameField;
        /// <summary>
        /// 是否返回路径行驶导引信息。
        /// </summary>
        public bool ReturnPathGuide;
        /// <summary>
        /// 是否返回路由结果的详细信息表。
        /// </summary>
        public bool ReturnPathTable;

        /// <summary>
        /// 路径分析所返回结果配置类构造函数。
        /// </summary>
        public RouteReturnOption()
        { }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

            // Seven entries are written, one per field. The constructor reads every key
            // unconditionally, so none is optional.
            info.AddValue("RC", this.ReturnCosts);
            info.AddValue("RE", this.ReturnEdgeIDsAndNodeIDs);
            info.AddValue("RN", this.ReturnNodePositions);
            // E and N hold field names as strings and may be null. The other five entries are
            // booleans.
            info.AddValue("E", this.EdgeNameField);
            info.AddValue("N", this.NodeNameField);
            info.AddValue("RPG", this.ReturnPathGuide);
            info.AddValue("RPT", this.ReturnPathTable);
        }

        /// <summary>
        /// 用于反序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        protected RouteReturnOption(SerializationInfo info, StreamingContext context)
        {
            // Reads go by name with typed getters, so the order can differ from the write order. A
            // missing key throws.
            this.ReturnCosts = info.GetBoolean("RC");
            this.ReturnEdgeIDsAndNodeIDs = info.GetBoolean("RE");
            this.ReturnNodePositions = info.GetBoolean("RN");
            this.EdgeNameField = info.GetString("E");
            this.NodeNameField = info.GetString("N");
            // RPG and RPT are the two flags that control path guide and path table output. Both
            // keys are required.
            this.ReturnPathGuide = info.GetBoolean("RPG");
            this.ReturnPathTable = info.GetBoolean("RPT");
        }
    }
}
