// Stand-in for the engine's SuperMap.Realspace.NetworkAnalyst.FacilityAnalyst3D, which part 038 uses and no part holds: the members it calls.
// Loading builds the engine's 3D facility network, which the stand-in cannot: it fails, and every analysis answers no result.
namespace SuperMap.Realspace.NetworkAnalyst
{
    public class FacilityAnalyst3D
    {
        public FacilityAnalystSetting3D AnalystSetting { get; set; } = new FacilityAnalystSetting3D();
        public bool Load() { return false; }
        public FacilityAnalystResult3D FindCriticalFacilitiesUpFromNode(int[] facilityNodes, int id, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult3D FindCriticalFacilitiesUpFromEdge(int[] facilityNodes, int id, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult3D FindSinkFromNode(int id, string weightName, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult3D FindSinkFromEdge(int id, string weightName, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult3D FindSourceFromNode(int id, string weightName, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult3D FindSourceFromEdge(int id, string weightName, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult3D TraceUpFromNode(int id, string weightName, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult3D TraceUpFromEdge(int id, string weightName, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult3D TraceDownFromNode(int id, string weightName, bool isUncertainDirectionValid) { return null; }
        public FacilityAnalystResult3D TraceDownFromEdge(int id, string weightName, bool isUncertainDirectionValid) { return null; }
    }
}
