/*
 * Holds the output of a route analysis: the path table, the bounds, the node positions, the edge
 * and node IDs, a map image, the total length, the path guides and the costs. It saves and
 * restores these through custom serialization. GetObjectData writes nine entries. The protected
 * constructor reads seven of them always and reads the path guides and costs only when the payload
 * has more than seven entries.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 路径分析结果类。
    /// </summary>
    [Serializable]
    public class RouteResult : ISerializable
    {
        /// <summary>
        /// 路径分析结果表。
        /// </summary>
        public DataTable PathTable;
        /// <summary>
        /// 路径分析结果外接矩形。
        /// </summary>
        public MapRect Bounds;
        /// <summary>
        /// 路径分析结果的点集。
        /// </summary>
        public MapCoord[] NodePositions;
        /// <summary>
        /// 路径分析边集。
        /// </summary>
        public int[] EdgeIDs;
        //路径分析节点集
        public int[] NodeIDs;
        /// <summary>
        /// 路径分析结果的地图图片。
        /// </summary>
        public MapImage MapResult;
        /// <summary>
        /// 路径分析结果的长度。
        /// </summary>
        public double TotalLength;
        /// <summary>
        /// 路径分析结果的路径引导行驶方向。
        /// </summary>
        public PathGuide[] PathGuides;
        /// <summary>
        /// 路径分析结果的权重。
        /// </summary>
        public double[] Costs;
        /// <summary>
        /// 路径分析结果类。
        /// </summary>
        public RouteResult()
        { }
        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Nine entries are written. PG and C come last, and they are the two keys that the
            // constructor treats as optional.
            info.AddValue("B", this.Bounds);
            info.AddValue("E", this.EdgeIDs);
            info.AddValue("M", this.MapResult);
            info.AddValue("N", this.NodeIDs);
            info.AddValue("NP", this.NodePositions);
            // PathTable is a System.Data.DataTable stored as a single object entry. The formatter
            // serializes it with DataTable's own logic.
            info.AddValue("P", this.PathTable);
            info.AddValue("T", this.TotalLength);
            // PathGuides is an array of PathGuide objects, and each PathGuide holds its own array
            // of PathGuideItem steps.
            info.AddValue("PG", this.PathGuides);
            info.AddValue("C", this.Costs);
        }

        /// <summary>
        /// 用于反序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        protected RouteResult(SerializationInfo info, StreamingContext context)
        {
            // The seven core keys are required, and each array or nested object comes back cast to
            // its declared type.
            this.Bounds = (MapRect)info.GetValue("B", typeof(MapRect));
            this.EdgeIDs = (int[])info.GetValue("E", typeof(int[]));
            this.MapResult = (MapImage)info.GetValue("M", typeof(MapImage));
            this.NodeIDs = (int[])info.GetValue("N", typeof(int[]));
            this.NodePositions = (MapCoord[])info.GetValue("NP", typeof(MapCoord[]));
            this.PathTable = (DataTable)info.GetValue("P", typeof(DataTable));
            this.TotalLength = info.GetDouble("T");


            int memberCount = info.MemberCount;
            // A count of seven means PG and C are absent, so PathGuides and Costs stay null. Both
            // keys are read under this one check, so with the nine-entry payload written above,
            // both must be present.
            if (memberCount > 7)
            {
                this.PathGuides = (PathGuide[])info.GetValue("PG", typeof(PathGuide[]));
                this.Costs = (double[])info.GetValue("C", typeof(double[]));
            }

        }
    }
}
