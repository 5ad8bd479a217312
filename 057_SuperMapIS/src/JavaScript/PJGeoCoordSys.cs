/*
 * Converts a geographic coordinate system between this public-field form and the Utility
 * PJGeoCoordSys. It copies the name, casts units and type between integer and enum, and delegates
 * the datum and prime meridian to PJDatum and PJPrimeMeridian. PJCoordSys calls it, so it sits in
 * the middle of the nested coordinate system conversion.
 */
using System;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
	/// <summary>
	/// 地理坐标系统。
	/// </summary>
    public sealed class PJGeoCoordSys
    {
		/// <summary>
		/// 坐标系单位。
		/// </summary>
        public int coordUnits;
		/// <summary>
		/// 坐标系名称。
		/// </summary>
        public string name;
		/// <summary>
		/// 大地基准面。
		/// </summary>
        public PJDatum pJDatum;
		/// <summary>
		/// 本初子午线。
		/// </summary>
        public PJPrimeMeridian pJPrimeMeridian;
		/// <summary>
		/// 地理坐标系类型。
		/// </summary>
        public int type;
        public static PJGeoCoordSys ConvertFrom(SuperMap.IS.Utility.PJGeoCoordSys objectR)
        {
            // A null input returns null, so a PJCoordSys without a geographic part yields a null
            // geoCoordSys.
            if (objectR == null)
            {
                return null;
            }
            PJGeoCoordSys objectJ = new PJGeoCoordSys();
            objectJ.coordUnits = (int)objectR.CoordUnits;
            objectJ.name = objectR.Name;
            objectJ.pJDatum = PJDatum.ConvertFrom(objectR.PJDatum);
            objectJ.pJPrimeMeridian = PJPrimeMeridian.ConvertFrom(objectR.PJPrimeMeridian);
            objectJ.type = (int)objectR.Type;
            return objectJ;
        }

        public static SuperMap.IS.Utility.PJGeoCoordSys ConvertTo(PJGeoCoordSys objectJ)
        {
            if (objectJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.PJGeoCoordSys objectR = new SuperMap.IS.Utility.PJGeoCoordSys();
            // The integer is cast back to Units without checking. Round trips keep the value
            // because ConvertFrom stored the enum's underlying number.
            objectR.CoordUnits = (SuperMap.IS.Utility.Units)objectJ.coordUnits;
            objectR.Name = objectJ.name;
            objectR.PJDatum = PJDatum.ConvertTo(objectJ.pJDatum);
            objectR.PJPrimeMeridian = PJPrimeMeridian.ConvertTo(objectJ.pJPrimeMeridian);
            objectR.Type = (SuperMap.IS.Utility.PJGeoCoordSysType)objectJ.type;
            return objectR;
        }
    }
}
