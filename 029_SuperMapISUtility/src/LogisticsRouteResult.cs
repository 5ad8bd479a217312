/*
 * Carries one route from a logistics analysis: its bounding rectangle, node coordinates, edge and
 * node ID arrays, and total length. It supplies its own serialization. GetObjectData writes the
 * five values under short keys, and the protected constructor reads them back by the same keys and
 * types, so the two lists must always be changed together.
 */
namespace SuperMap.IS.Utility
{
    using System;
    using System.Runtime.Serialization;
    using System.Security;
    using System.Security.Permissions;

    /// <summary>
    /// <para>${utilitytype_logisticsresult_description}</para>       
    /// <para>${utilitytype_logisticsresult_use1}</para>
    /// </summary>
    /// <example>
    /// <para>${utilitytype_logisticsresult_example}</para>       
    /// </example>   
    /// <remarks>
    /// <para>${utilitytype_logisticsresult_remartks1}</para>         
    /// </remarks>
    [Serializable]
    public class LogisticsRouteResult : ISerializable
    {

        #region 构造函数

        /// <summary>
        /// <para>${utilitytype_logisticsresult_constructor_none_D}</para>
        /// </summary>
        public LogisticsRouteResult() : base()
        {
        }

        #endregion

        #region 字段
        /// <summary>
        /// <para>${utilitytype_logisticsresult_public_field_bounds_D}</para>
        /// </summary>
        public MapRect Bounds;
        /// <summary>
        /// <para>${utilitytype_logisticsresult_public_field_nodepositions_D}</para>
        /// </summary>
        public MapCoord[] NodePositions;
        /// <summary>
        /// <para>${utilitytype_logisticsresult_public_field_edgeids_D}</para>
        /// </summary>
        public int[] EdgeIDs;
        /// <summary>
        /// <para>${utilitytype_logisticsresult_public_field_nodeids_D}</para>
        /// </summary>
        public int[] NodeIDs;
        /// <summary>
        /// <para>${utilitytype_logisticsresult_public_field_routelength_D}</para>
        /// </summary>
        public double RouteLength;
        #endregion
        #region ISerializable 成员
        /// <summary>${utilitytype_logisticsresult_method_none_return}</summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Keys B, NP, E, N and R are the contract with the deserializing constructor below. If
            // a key is renamed here but not there, that constructor cannot find the entry and
            // reading throws SerializationException.
            info.AddValue("B", this.Bounds);
            info.AddValue("NP", this.NodePositions);
            info.AddValue("E", this.EdgeIDs);
            info.AddValue("N", this.NodeIDs);
            info.AddValue("R", this.RouteLength);
        }
        /// <summary>${utilitytype_logisticsresult_method_none_return}</summary>
        protected LogisticsRouteResult(SerializationInfo info, StreamingContext context)
        {
            // Arrays that were null when written come back null; nothing here replaces them with
            // empty arrays.
            this.Bounds = (MapRect)info.GetValue("B", typeof(MapRect));
            this.NodePositions = (MapCoord[])info.GetValue("NP", typeof(MapCoord[]));
            this.EdgeIDs = (int[])info.GetValue("E", typeof(int[]));
            this.NodeIDs = (int[])info.GetValue("N", typeof(int[]));
            // GetDouble reads the length stored under key R as a double, matching the double field
            // written above.
            this.RouteLength = info.GetDouble("R");
        }
        #endregion
    }
}
