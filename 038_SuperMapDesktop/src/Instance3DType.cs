/*
 * Numbers the analysis kinds with the same values as InstanceType and adds FindCriticalFacilities
 * (40) and PipeAnalyst (10).
 */
namespace SuperMap.Desktop
{
    internal enum Instance3DType
    {
        None = 0,

        FindPath = 1,
        FindTSPPath = 2,
        FindMTSPPath = 3,
        FindClosestFacility = 4,
        FindServiceArea = 5,
        FindLocation = 6,
        /// <summary>
        /// Values are not in declaration order, because 35 to 38 are declared before the trace
        /// kinds numbered 7 to 10.
        /// </summary>
        FindClosestElement = 35,
        FindConnectedElement = 36,
        FindCriticalElement = 37,
        CheckLoops = 38,
        FindCriticalFacilities = 40,

        TraceFindPath = 7,
        TraceSingle = 8,
        TraceMulti = 9,
        PipeAnalyst = 10
    }
}
