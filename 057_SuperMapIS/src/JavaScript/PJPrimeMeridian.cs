/*
 * Converts a prime meridian (its longitude value, name and type) between this public-field form
 * and the Utility PJPrimeMeridian. The longitude is copied as a double, and the type is carried as
 * an integer that is cast to PJPrimeMeridianType on the way back.
 */
using System;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
	/// <summary>
	/// 本初子午线。
	/// </summary>
    public sealed class PJPrimeMeridian
    {
		/// <summary>
		/// 本初子午线的经线值。
		/// </summary>
        public double longitudeValue;
		/// <summary>
		/// 本初子午线名称。
		/// </summary>
        public string name;
		/// <summary>
		/// 本初子午线类型。
		/// </summary>
        public int type;
        public static PJPrimeMeridian ConvertFrom(SuperMap.IS.Utility.PJPrimeMeridian objectR)
        {
            // Null maps to null in both directions, which lets PJGeoCoordSys pass a missing
            // meridian straight through.
            if (objectR == null)
            {
                return null;
            }
            PJPrimeMeridian objectJ = new PJPrimeMeridian();
            objectJ.longitudeValue = objectR.LongitudeValue;
            objectJ.name = objectR.Name;
            objectJ.type = (int)objectR.Type;
            return objectJ;
        }

        public static SuperMap.IS.Utility.PJPrimeMeridian ConvertTo(PJPrimeMeridian objectJ)
        {
            if (objectJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.PJPrimeMeridian objectR = new SuperMap.IS.Utility.PJPrimeMeridian();
            objectR.LongitudeValue = objectJ.longitudeValue;
            objectR.Name = objectJ.name;
            objectR.Type = (SuperMap.IS.Utility.PJPrimeMeridianType)objectJ.type;
            return objectR;
        }
    }
}
