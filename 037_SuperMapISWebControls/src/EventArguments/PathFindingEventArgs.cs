namespace SuperMap.IS.WebControls.EventArguments
{
    using System;
    using SuperMap.IS.Utility;

    /// <summary>
    /// The event args of <see cref="MapControl.PathFinding"/>.
    /// </summary>
    public class PathFindingEventArgs : ClientOperationEventArgs
    {
        /// <summary>
        /// Path finding param of type <see cref="RouteParam"/>.
        /// </summary>
        public RouteParam Params;

        /// <summary>
        /// Initializes a new instance of the <see cref="PathFindingEventArgs"/> class.
        /// </summary>
        /// <param name="e">action args</param>
        public PathFindingEventArgs(ActionEventArgs e)
            : base(e)
        {}
    }

    /// <summary>
    /// The event args of  <see cref="MapControl.PathFound"/> .
    /// </summary>
    public class PathFoundEventArgs : EventArgs
    {
        /// <summary>
        /// 最佳路径的范围.
        /// </summary>
        public readonly MapRect Bounds;

        /// <summary>
        /// 最佳路径的节点坐标.
        /// </summary>
        public readonly MapCoord[] NodePositions;

        /// <summary>
        /// 最佳路径上的弧段编号.
        /// </summary>
        public readonly int[] EdgeIDs;

        /// <summary>
        /// 最佳路径上的节点编号.
        /// </summary>
        public readonly int[] NodeIDs;

        /// <summary>
        /// 最佳路径的耗费（权值之和）.
        /// </summary>
        public readonly double TotalLength;

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="result">最佳路径分析结果</param>
        public PathFoundEventArgs(RouteResult result)
        {
            // A null result leaves every field at its default: Bounds null, the arrays null and
            // TotalLength 0.
            if (result != null) {
                if (result.Bounds != null) {
                    // Bounds and node coordinates are copied, so later changes to the result do
                    // not reach this object.
                    Bounds = new MapRect(result.Bounds);
                }

                if (result.NodePositions != null) {
                    NodePositions = new MapCoord[result.NodePositions.Length];
                    for (int i = 0; i < NodePositions.Length; i++) {
                        // Null entries stay null in the copy, so the array keeps its length and
                        // positions.
                        if (result.NodePositions[i] != null) {
                            NodePositions[i] = new MapCoord(result.NodePositions[i]);
                        }
                    }
                }
                else {
                    // A missing array becomes an empty one, so handlers can loop over it without a
                    // null check.
                    NodePositions = new MapCoord[0];
                }

                if (result.EdgeIDs != null) {
                    // The ID arrays are shared with the result and not copied.
                    EdgeIDs = result.EdgeIDs;
                }
                else {
                    EdgeIDs = new int[0];
                }

                if (result.NodeIDs != null) {
                    NodeIDs = result.NodeIDs;
                }
                else {
                    NodeIDs = new int[0];
                }

                TotalLength = result.TotalLength;
            }
        }

        #endregion
    }
}
