/*
 * Converts neighbourhood settings between the Utility-namespace object and this public-field form
 * in both directions. The mode and the unit type travel as integers and are cast back to their
 * enums in ConvertTo. All eight size and angle values are copied unchanged, whatever mode is
 * chosen.
 */
namespace SuperMap.IS.JavaScript
{
    public sealed class NeighborhoodParam 
    {
        /// <summary>
        /// Holds the integer value of NeighborhoodMode. The cast in ConvertTo is unchecked and
        /// accepts any int, whether it names a mode or not.
        /// </summary>
        public int neighborhoodMode;
        public int analysisUnitsType;
        /// <summary>
        /// The size and angle fields start at 0, so an object whose field is never assigned
        /// converts with 0 for that value.
        /// </summary>
        public double innerRadius = 0;
        public double outerRadius = 0;
        public double radius = 0;
        public double width = 0;
        public double height = 0;
        public double pieRadius = 0;
        public double startAngle = 0;
        public double endAngle = 0;

        public static NeighborhoodParam ConvertFrom(SuperMap.IS.Utility.NeighborhoodParam objectR)
        {
            if (objectR == null) return null;
            NeighborhoodParam objectJ = new NeighborhoodParam();
            objectJ.neighborhoodMode = (int)objectR.NeighborhoodMode;
            objectJ.analysisUnitsType = (int)objectR.AnalysisUnitsType;
            objectJ.innerRadius = objectR.InnerRadius;
            objectJ.outerRadius = objectR.OuterRadius;
            objectJ.radius = objectR.Radius;
            objectJ.width = objectR.Width;
            objectJ.height = objectR.Height;
            objectJ.pieRadius = objectR.PieRadius;
            objectJ.startAngle = objectR.StartAngle;
            objectJ.endAngle = objectR.EndAngle;
            return objectJ;
        }

        public static SuperMap.IS.Utility.NeighborhoodParam ConvertTo(NeighborhoodParam objectJ)
        {
            if (objectJ == null) return null;
            SuperMap.IS.Utility.NeighborhoodParam objectR = new SuperMap.IS.Utility.NeighborhoodParam();
            objectR.NeighborhoodMode = (SuperMap.IS.Utility.NeighborhoodMode)objectJ.neighborhoodMode;
            objectR.AnalysisUnitsType = (SuperMap.IS.Utility.AnalysisUnitsType)objectJ.analysisUnitsType;
            objectR.InnerRadius = objectJ.innerRadius;
            objectR.OuterRadius = objectJ.outerRadius;
            objectR.Radius = objectJ.radius;
            objectR.Width = objectJ.width;
            objectR.Height = objectJ.height;
            objectR.PieRadius = objectJ.pieRadius;
            objectR.StartAngle = objectJ.startAngle;
            objectR.EndAngle = objectJ.endAngle;
            return objectR;
        }
    }
}
