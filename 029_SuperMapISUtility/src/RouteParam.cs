/*
 * Bundles the inputs of a route analysis: network parameters, return path info options, highlight
 * settings, and flags for node positions, edge and node IDs, and costs. It saves and restores
 * these through custom serialization. The public constructor creates the nested Highlight and
 * NetworkParams objects. GetObjectData writes six entries, and the protected constructor reads
 * five of them always and reads RC only when the payload includes it.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 路径分析输入参数类。
    /// </summary>
    [Serializable]
    public class RouteParam : ISerializable
    {
        /// <summary>
        /// 网络分析参数类。
        /// </summary>
        public NetworkParams NetworkParams;
        /// <summary>
        /// 返回结果行驶方向参数类。
        /// </summary>
        public ReturnPathInfoParam ReturnPathInfo;
        /// <summary>
        /// 高亮显示参数。
        /// </summary>
        public Highlight Highlight;
        /// <summary>
        /// 是否返回节点点集。
        /// </summary>
        public bool ReturnNodePositions;
        /// <summary>
        /// 是否返回弧段和节点ID。
        /// </summary>
        public bool ReturnEdgeIDsAndNodeIDs;
        /// <summary>
        /// 是否返回权重。对应RouteResult类的Costs属性值。默认值为false。
        /// </summary>
        public bool ReturnCosts;

        /// <summary>
        /// 路径分析输入参数类
        /// </summary>
        public RouteParam()
        {
            // Both nested objects are created up front so callers can fill in their members
            // directly. ReturnPathInfo is left null, and ReturnCosts starts false.
            this.Highlight = new Highlight();
            this.NetworkParams = new NetworkParams();
        }
      
        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param> 
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Six entries are written, with RC last. The constructor's count check relies on this.
            info.AddValue("H", this.Highlight);
            info.AddValue("NP", this.NetworkParams);
            info.AddValue("RE", this.ReturnEdgeIDsAndNodeIDs);
            info.AddValue("RN", this.ReturnNodePositions);
            // ReturnPathInfo is stored as an object, so ReturnPathInfoParam's own serialization,
            // with its count-based guide keys, handles it.
            info.AddValue("RP", this.ReturnPathInfo);
            info.AddValue("RC", this.ReturnCosts);
        }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        protected RouteParam(SerializationInfo info, StreamingContext context)
        {
            // The five core keys are read unconditionally. The public constructor's default
            // objects do not apply here, so a null entry stays null.
            this.Highlight = (Highlight)info.GetValue("H", typeof(Highlight));
            this.NetworkParams = (NetworkParams)info.GetValue("NP", typeof(NetworkParams));
            this.ReturnEdgeIDsAndNodeIDs = info.GetBoolean("RE");
            this.ReturnNodePositions = info.GetBoolean("RN");
            this.ReturnPathInfo = (ReturnPathInfoParam)info.GetValue("RP", typeof(ReturnPathInfoParam));
            int memberCount = info.MemberCount;
            // A count above 5 means RC is present. For example, a 6-entry payload restores
            // ReturnCosts, while a 5-entry payload leaves it false.
            if (memberCount > 5)
            {
                this.ReturnCosts = info.GetBoolean("RC");
            }
        }
    }
}
