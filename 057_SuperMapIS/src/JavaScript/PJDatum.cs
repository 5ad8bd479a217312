/*
 * Converts a geodetic datum (its name, spheroid and datum type) between this public-field form and
 * the Utility PJDatum. The spheroid is converted by PJSpheroid, and the type is carried as an
 * integer that is cast to PJDatumType on the way back.
 */
using System;
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
	/// <summary>
	/// 基准面模块，包括参考椭球体和大地测量基准面的定义。
	/// </summary>
    public sealed class PJDatum
    {
		/// <summary>
		/// 基准面名称。
		/// </summary>
        public string name;
		/// <summary>
		/// 参考椭球体。
		/// </summary>
        public PJSpheroid pJSpheroid;
		/// <summary>
		/// 大地测量基准面类型。
		/// </summary>
        public int type;
        public static PJDatum ConvertFrom(SuperMap.IS.Utility.PJDatum objectR)
        {
            // Null in returns null, which lets PJGeoCoordSys pass a missing datum straight
            // through.
            if (objectR == null)
            {
                return null;
            }
            PJDatum objectJ = new PJDatum();
            objectJ.name = objectR.Name;
            objectJ.pJSpheroid = PJSpheroid.ConvertFrom(objectR.PJSpheroid);
            objectJ.type = (int)objectR.Type;
            return objectJ;
        }

        public static SuperMap.IS.Utility.PJDatum ConvertTo(PJDatum objectJ)
        {
            if (objectJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.PJDatum objectR = new SuperMap.IS.Utility.PJDatum();
            objectR.Name = objectJ.name;
            objectR.PJSpheroid = PJSpheroid.ConvertTo(objectJ.pJSpheroid);
            objectR.Type = (SuperMap.IS.Utility.PJDatumType)objectJ.type;
            return objectR;
        }
    }
}
