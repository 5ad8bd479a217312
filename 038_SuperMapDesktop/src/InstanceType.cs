/*
 * Numbers the analysis kinds with values 0 to 9 and 35 to 38. The trace kinds numbered 7 to 9 are
 * declared last.
 */
namespace SuperMap.Desktop
{
    internal enum InstanceType
    {
        None = 0,

        FindPath = 1,
        FindTSPPath = 2,
        FindMTSPPath = 3,
        FindClosestFacility = 4,
        FindServiceArea = 5,
        FindLocation = 6,
        FindClosestElement = 35,
        FindConnectedElement = 36,
        FindCriticalElement = 37,
        CheckLoops = 38,

        TraceFindPath = 7,
        TraceSingle = 8,
        TraceMulti = 9,
    }
}
