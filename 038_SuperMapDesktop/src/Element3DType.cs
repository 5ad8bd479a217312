/*
 * Assigns fixed integer values to element kinds in bands that begin at 0, 10, 15, 31, 50 and 100.
 * Values between the bands, such as 24 to 30, belong to no member.
 */
using SuperMap.Realspace;
using SuperMap.Realspace.NetworkAnalyst;


namespace SuperMap.Desktop
{
    internal enum Element3DType
    {
        None = 0,
        Stop = 1,
        Service = 2,
        Event = 3,
        MTSPCenter = 4,
        MTSPGoal = 5,

        TSPRoot = 10,
        TSPBegin = 11,
        TSPEnd = 12,
        TSPBeginandEnd = 13,
        TSPMiddle = 14,

        BeginEdge = 15,
        EndEdge = 16,
        BeginStop = 17,
        EndStop = 18,
        Edge = 19,
        NodeStop = 20,
        BarrierStop = 21,
        BarrierEdge = 22,
        ServiceCenter = 23,

        Center = 31,
        /// <summary>
        /// TSPStop reuses 14, so it is the same value as TSPMiddle. Comparisons cannot tell the two
        /// apart, and a switch can hold a case for only one of them.
        /// </summary>
        TSPStop = 14,

        ClosestNode = 32,
        ClosestEdge = 33,
        ClosestElement = 34,
        ConnectedNode = 35,
        ConnectedEdge = 36,
        ConnectedElement = 37,
        CRTBegin = 38,
        CRTEnd = 39,

        ResultRoot = 50,
        ResultPoint = 51,
        ResultLine = 52,
        ResultRoute = 53,
        ResultRegion = 54,
        // Every kind: the scene window shows no tip for it.
        All = 100
    }
}
