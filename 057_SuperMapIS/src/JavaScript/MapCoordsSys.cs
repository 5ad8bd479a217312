/*
 * Converts a map coordinate system description, made of a projection name and coordinate units,
 * between the Utility-namespace object and this public-field form in both directions.
 */
namespace SuperMap.IS.JavaScript
{
    public class MapCoordsSys
    {
        public string projectionName;
        public int coordUnits;

        public static MapCoordsSys ConvertFrom(SuperMap.IS.Utility.MapCoordsSys mcsR)
        {
            if (mcsR == null) return null;
            MapCoordsSys mcsJ = new MapCoordsSys();
            mcsJ.projectionName = mcsR.ProjectionName;
            mcsJ.coordUnits = (int)mcsR.CoordUnits;
            return mcsJ;
        }

        public static SuperMap.IS.Utility.MapCoordsSys ConvertTo(MapCoordsSys mcsJ)
        {
            if (mcsJ == null) return null;
            SuperMap.IS.Utility.MapCoordsSys mcsR = new SuperMap.IS.Utility.MapCoordsSys();
            mcsR.ProjectionName = mcsJ.projectionName;
            // The units travel as an int and are cast back to Units with no range check, so values
            // without a name pass through.
            mcsR.CoordUnits = (SuperMap.IS.Utility.Units)mcsJ.coordUnits;
            return mcsR;
        }
    }
}
