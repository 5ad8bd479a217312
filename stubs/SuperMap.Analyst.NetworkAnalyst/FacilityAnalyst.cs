// Stand-in for the GIS engine's FacilityAnalyst (SuperMap.Analyst.NetworkAnalyst), which no part holds: the members that part 038 calls.
using System;

namespace SuperMap.Analyst.NetworkAnalyst
{
    public class FacilityAnalyst : IDisposable
    {
        public FacilityAnalyst() { AnalystSetting = new FacilityAnalystSetting(); }
        public FacilityAnalystSetting AnalystSetting { get; set; }
        // Loading builds the engine's facility network model, which the stand-in cannot: it fails, and every analysis answers no result.
        public bool Load() { return false; }
        public int[] CheckLoops() { return new int[0]; }
        public FacilityAnalystResult FindPathFromNodes(int startID, int endID, string weightName, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult FindPathFromEdges(int startID, int endID, string weightName, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult FindPathUpFromNode(int id, string weightName, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult FindPathUpFromEdge(int id, string weightName, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult FindPathDownFromNode(int id, string weightName, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult FindPathDownFromEdge(int id, string weightName, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult FindSinkFromNode(int id, string weightName, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult FindSinkFromEdge(int id, string weightName, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult FindSourceFromNode(int id, string weightName, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult FindSourceFromEdge(int id, string weightName, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult TraceUpFromNode(int id, string weightName, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult TraceUpFromEdge(int id, string weightName, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult TraceDownFromNode(int id, string weightName, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult TraceDownFromEdge(int id, string weightName, bool isUncertainDirectionValid) { return null; }
        public int[] FindCommonAncestorsFromEdges(int[] ids, bool isUncertainDirectionValid) { return new int[0]; }
        public int[] FindCommonAncestorsFromNodes(int[] ids, bool isUncertainDirectionValid) { return new int[0]; }
        public int[] FindCommonCatchmentsFromEdges(int[] ids, bool isUncertainDirectionValid) { return new int[0]; }
        public int[] FindCommonCatchmentsFromNodes(int[] ids, bool isUncertainDirectionValid) { return new int[0]; }
        public int[] FindConnectedEdgesFromEdges(int[] ids) { return new int[0]; }
        public int[] FindConnectedEdgesFromNodes(int[] ids) { return new int[0]; }
        public int[] FindUnconnectedEdgesFromEdges(int[] ids) { return new int[0]; }
        public int[] FindUnconnectedEdgesFromNodes(int[] ids) { return new int[0]; }
        public int[] FindLoopsFromEdges(int[] ids) { return new int[0]; }
        public int[] FindLoopsFromNodes(int[] ids) { return new int[0]; }
        public void Dispose() { }
    }
}
