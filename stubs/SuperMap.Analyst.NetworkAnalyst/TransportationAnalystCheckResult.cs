// Stand-in for the GIS engine's TransportationAnalystCheckResult (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.
using System.Collections.Generic;

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class TransportationAnalystCheckResult
    {
        // The errors found on edges, nodes and turns, by element ID.
        public Dictionary<int, int[]> ArcErrorInfos { get; } = new Dictionary<int, int[]>();
        public Dictionary<int, int[]> NodeErrorInfos { get; } = new Dictionary<int, int[]>();
        public Dictionary<int, int[]> TurnErrorInfos { get; } = new Dictionary<int, int[]>();
    }
}
