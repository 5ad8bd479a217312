// Stands in for the engine's profile result (SuperMap.Analyst.SpatialAnalyst.ProfileResult).
using SuperMap.Data;

namespace SuperMap.Analyst.SpatialAnalyst
{
    public class ProfileResult
    {
        public GeoLine Profile { get; set; }

        public GeoLine XYCoordinate { get; set; }
    }
}
