/*
 * Uses the same names and integer values as Element3DType but has no All member. A cast between
 * the two keeps the name of every member except All, whose 100 has no name here.
 */
using SuperMap.Realspace;
using SuperMap.Realspace.NetworkAnalyst;


namespace SuperMap.Desktop
{
    internal enum ElementType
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
        /// TSPStop shares 14 with TSPMiddle, so the two are one value. A switch can list only one
        /// of them as a case.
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
        ResultRegion = 54
    }
}
