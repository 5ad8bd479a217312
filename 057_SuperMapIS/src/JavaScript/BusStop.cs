/*
 * Converts a bus stop between the Utility BusStopItem and this form, in both directions, with null
 * in giving null out. Location goes through MapCoord's converters, so a missing location stays
 * null.
 */
namespace SuperMap.IS.JavaScript
{
    public sealed class BusStop
    {
        public static SuperMap.IS.JavaScript.BusStop ConvertFrom(SuperMap.IS.Utility.BusStopItem bsR)
        {
            if (bsR == null)
            {
                return null;
            }
            SuperMap.IS.JavaScript.BusStop stop = new SuperMap.IS.JavaScript.BusStop();
            stop.stopName = bsR.Name;
            // smId is read from ID, not from an SmID member, and ConvertTo writes it back to ID,
            // so the value survives a round trip.
            stop.smId = bsR.ID;
            // stopId carries InterChangeID in both directions.
            stop.stopId = bsR.InterChangeID;
            stop.Location = SuperMap.IS.JavaScript.MapCoord.ConvertFrom(bsR.Location);
            return stop;
        }

        public static SuperMap.IS.Utility.BusStopItem ConvertTo(SuperMap.IS.JavaScript.BusStop bsJ)
        {
            if (bsJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.BusStopItem item = new SuperMap.IS.Utility.BusStopItem();
            item.Name = bsJ.stopName;
            item.ID = bsJ.smId;
            item.InterChangeID = bsJ.stopId;
            item.Location = SuperMap.IS.JavaScript.MapCoord.ConvertTo(bsJ.Location);
            return item;
        }

        public string stopName;

        public int smId;

        public int stopId;
        public SuperMap.IS.JavaScript.MapCoord Location;
    }
}
