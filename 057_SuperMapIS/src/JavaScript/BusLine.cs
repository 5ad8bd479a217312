/*
 * Copies a bus line between the Utility BusLineItem and this lower-case-field form, with one
 * static method for each direction. Both methods return null for null input and copy the four
 * scalar fields one to one. Each point in the point list goes through MapCoord's converters. The
 * point array is built only when the source holds at least one point. A null or empty source list
 * leaves the target list unassigned, so an empty list comes back as null and not as an empty
 * array.
 */
namespace SuperMap.IS.JavaScript
{
    public sealed class BusLine
    {
        public static SuperMap.IS.JavaScript.BusLine ConvertFrom(SuperMap.IS.Utility.BusLineItem blR)
        {
            if (blR == null)
            {
                return null;
            }
            SuperMap.IS.JavaScript.BusLine line = new SuperMap.IS.JavaScript.BusLine();
            line.lineName = blR.Name;
            line.smId = blR.SmID;
            line.lineId = blR.ID;
            line.directionSign = blR.DirectionSign;
            // An empty array counts the same as null here. For example, a source with 0 points
            // leaves line.points null rather than a zero-length array.
            if ((blR.Points != null) && (blR.Points.Length > 0))
            {
                line.points = new SuperMap.IS.JavaScript.MapCoord[blR.Points.Length];
                for (int i = 0; i < blR.Points.Length; i++)
                {
                    // MapCoord.ConvertFrom returns null for a null element, so a null point keeps
                    // its index and stays null in the copy.
                    line.points[i] = SuperMap.IS.JavaScript.MapCoord.ConvertFrom(blR.Points[i]);
                }
            }
            return line;
        }

        public static SuperMap.IS.Utility.BusLineItem ConvertTo(SuperMap.IS.JavaScript.BusLine blJ)
        {
            if (blJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.BusLineItem item = new SuperMap.IS.Utility.BusLineItem();
            item.Name = blJ.lineName;
            item.SmID = blJ.smId;
            item.ID = blJ.lineId;
            item.DirectionSign = blJ.directionSign;
            // The same length rule holds in this direction. Only a non-empty points array gives
            // item.Points a value; otherwise Points is never assigned.
            if ((blJ.points != null) && (blJ.points.Length > 0))
            {
                item.Points = new SuperMap.IS.Utility.MapCoord[blJ.points.Length];
                for (int i = 0; i < blJ.points.Length; i++)
                {
                    item.Points[i] = SuperMap.IS.JavaScript.MapCoord.ConvertTo(blJ.points[i]);
                }
            }
            return item;
        }

        public string lineName;
        public int smId;
        public int lineId;
        public string directionSign;
        public SuperMap.IS.JavaScript.MapCoord[] points;
    }
}
