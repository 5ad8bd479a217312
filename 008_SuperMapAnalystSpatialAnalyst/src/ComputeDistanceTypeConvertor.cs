/*
 * Maps the public ComputeDistanceType onto the native UGDistanceMeasure type: RangeDistance maps
 * to RangeDistance, and MinDistance or any other value becomes MinDistance.
 */
namespace SuperMap.Analyst.SpatialAnalyst {
    using SuperMap.Data;
    using GeoCore;

    internal static class ComputeDistanceTypeConvertor {
        public static UGDistanceMeasure.enumDistanceType ToUGComputeDistanceType(ComputeDistanceType type){
            if (type != ComputeDistanceType.MinDistance){
                UGDistanceMeasure.enumDistanceType distanceType;
                if (type == ComputeDistanceType.RangeDistance){
                    distanceType = UGDistanceMeasure.enumDistanceType.RangeDistance;
                }
                else{
                    // Any value other than the two named members, such as an undefined cast
                    // integer, ends up here.
                    distanceType = UGDistanceMeasure.enumDistanceType.MinDistance;
                }
                return distanceType;
            }
            return UGDistanceMeasure.enumDistanceType.MinDistance;
        }
    }
}
