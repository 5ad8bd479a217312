/*
 * Converts a projected coordinate system description between this public-field form and the
 * Utility PJCoordSys. Four enum-typed values (coordinate units, distance units, projection and
 * type) are held here as integers and cast each way. The nested geographic coordinate system and
 * projection parameters are converted by PJGeoCoordSys and PJParams, which in turn call PJDatum,
 * PJSpheroid and PJPrimeMeridian, so one call converts the whole tree.
 */
using System;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
	/// <summary>
	/// 可投影的坐标系统名称。
	/// </summary>
    public sealed class PJCoordSys
    {
		/// <summary>
		/// 坐标系单位。
		/// </summary>
        public int coordUnits;
		/// <summary>
		/// 距离单位。
		/// </summary>
        public int distUnits;
		/// <summary>
		/// 地理坐标系。
		/// </summary>
        public PJGeoCoordSys geoCoordSys;
		/// <summary>
		/// 坐标系名称。
		/// </summary>
        public string name;
		/// <summary>
		/// 定义投影坐标系的参数。
		/// </summary>
        public PJParams pJParams;
		/// <summary>
		/// 投影类型。
		/// </summary>
        public int projection;
		/// <summary>
		/// 坐标系类型。
		/// </summary>
        public int type;
        public static PJCoordSys ConvertFrom(SuperMap.IS.Utility.PJCoordSys objectR)
        {
            // A null input ends the nested conversion here. Nested parts that are null are passed
            // to their own converters, which decide what they become.
            if (objectR == null)
            {
                return null;
            }
            PJCoordSys objectJ = new PJCoordSys();
            objectJ.coordUnits = (int)objectR.CoordUnits;
            objectJ.distUnits = (int)objectR.DistUnits;
            objectJ.geoCoordSys = PJGeoCoordSys.ConvertFrom(objectR.GeoCoordSys);
            objectJ.name = objectR.Name;
            objectJ.pJParams = PJParams.ConvertFrom(objectR.PJParams);
            objectJ.projection = (int)objectR.Projection;
            objectJ.type = (int)objectR.Type;
            return objectJ;
        }

        public static SuperMap.IS.Utility.PJCoordSys ConvertTo(PJCoordSys objectJ)
        {
            if (objectJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.PJCoordSys objectR = new SuperMap.IS.Utility.PJCoordSys();
            // Both unit fields are cast to the same Units enum with no range check, so an integer
            // outside it passes through unchanged.
            objectR.CoordUnits = (SuperMap.IS.Utility.Units)objectJ.coordUnits;
            objectR.DistUnits = (SuperMap.IS.Utility.Units)objectJ.distUnits;
            objectR.GeoCoordSys = PJGeoCoordSys.ConvertTo(objectJ.geoCoordSys);
            objectR.Name = objectJ.name;
            objectR.PJParams = PJParams.ConvertTo(objectJ.pJParams);
            objectR.Projection = (SuperMap.IS.Utility.PJObjectType)objectJ.projection;
            objectR.Type = (SuperMap.IS.Utility.PJCoordSysType)objectJ.type;
            return objectR;
        }
    }
}
