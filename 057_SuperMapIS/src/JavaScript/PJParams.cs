/*
 * Holds the seventeen numeric projection parameters, from false easting and northing through the
 * standard parallels, scale factor and azimuth to the three translations, three rotations and
 * scale difference. It copies every one of them between this public-field form and the Utility
 * PJParams. All values are doubles on both sides, so the copy is exact with no casts or rounding.
 * A parameter that a given projection does not use is carried with whatever value it holds, which
 * is zero for a newly created instance of this class.
 */
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
	/// <summary>
	/// 投影转换参数。
	/// </summary>
    public sealed class PJParams
    {
		/// <summary>
		/// 东偏。
		/// </summary>
        public double falseEasting;
		/// <summary>
		/// 北偏。
		/// </summary>
        public double falseNorthing;
		/// <summary>
		/// 中央经线。
		/// </summary>
        public double centralMeridian;
		/// <summary>
		/// 标准纬线。
		/// </summary>
        public double centralParallel;
		/// <summary>
		/// 第一条标准纬线。
		/// </summary>
        public double standardParallel1;
		/// <summary>
		/// 第二条标准纬线。
		/// </summary>
        public double standardParallel2;
		/// <summary>
		/// 比例因子。
		/// </summary>
        public double scaleFactor;
		/// <summary>
		/// 方位。
		/// </summary>
        public double azimuth;
		/// <summary>
		/// 第一点经度。
		/// </summary>
        public double firstPointLongitude;
		/// <summary>
		/// 第二点经度。
		/// </summary>
        public double secondPointLongitude;
		/// <summary>
		/// X 方向的平移值。
		/// </summary>
        public double translateX;
		/// <summary>
		/// Y 方向的平移值。
		/// </summary>
        public double translateY;
		/// <summary>
		/// Z 方向的平移值。
		/// </summary>
        public double translateZ;
		/// <summary>
		/// X 方向的旋转值。
		/// </summary>
        public double rotateX;
		/// <summary>
		/// Y 方向的旋转值。
		/// </summary>
        public double rotateY;
		/// <summary>
		/// Z 方向的旋转值。
		/// </summary>
        public double rotateZ;
		/// <summary>
		/// 比例差。
		/// </summary>
        public double scaleDifference;
        public static PJParams ConvertFrom(SuperMap.IS.Utility.PJParams objectR)
        {
            // A null input gives null. Otherwise all seventeen fields are assigned, and none is
            // left at its default.
            if (objectR == null)
            {
                return null;
            }
            PJParams objectJ = new PJParams();
            objectJ.falseEasting = objectR.FalseEasting;
            objectJ.falseNorthing = objectR.FalseNorthing;
            objectJ.centralMeridian = objectR.CentralMeridian;
            objectJ.centralParallel = objectR.CentralParallel;
            objectJ.standardParallel1 = objectR.StandardParallel1;
            objectJ.standardParallel2 = objectR.StandardParallel2;
            objectJ.scaleFactor = objectR.ScaleFactor;
            objectJ.azimuth = objectR.Azimuth;
            objectJ.firstPointLongitude = objectR.FirstPointLongitude;
            objectJ.secondPointLongitude = objectR.SecondPointLongitude;
            // The translation, rotation and scale difference values are copied like the rest, with
            // no dependency on the projection fields above. Both groups always travel together.
            objectJ.translateX = objectR.TranslateX;
            objectJ.translateY = objectR.TranslateY;
            objectJ.translateZ = objectR.TranslateZ;
            objectJ.rotateX = objectR.RotateX;
            objectJ.rotateY = objectR.RotateY;
            objectJ.rotateZ = objectR.RotateZ;
            objectJ.scaleDifference = objectR.ScaleDifference;
            return objectJ;
        }

        public static SuperMap.IS.Utility.PJParams ConvertTo(PJParams objectJ)
        {
            if (objectJ == null)
            {
                return null;
            }
            // ConvertTo assigns the same seventeen values in the same order as ConvertFrom.
            // Keeping both lists identical is what makes a round trip return every parameter
            // unchanged; for example, a scaleFactor of 0.9996 comes back as exactly 0.9996.
            SuperMap.IS.Utility.PJParams objectR = new SuperMap.IS.Utility.PJParams();
            objectR.FalseEasting = objectJ.falseEasting;
            objectR.FalseNorthing = objectJ.falseNorthing;
            objectR.CentralMeridian = objectJ.centralMeridian;
            objectR.CentralParallel = objectJ.centralParallel;
            objectR.StandardParallel1 = objectJ.standardParallel1;
            objectR.StandardParallel2 = objectJ.standardParallel2;
            objectR.ScaleFactor = objectJ.scaleFactor;
            objectR.Azimuth = objectJ.azimuth;
            objectR.FirstPointLongitude = objectJ.firstPointLongitude;
            objectR.SecondPointLongitude = objectJ.secondPointLongitude;
            objectR.TranslateX = objectJ.translateX;
            objectR.TranslateY = objectJ.translateY;
            objectR.TranslateZ = objectJ.translateZ;
            objectR.RotateX = objectJ.rotateX;
            objectR.RotateY = objectJ.rotateY;
            objectR.RotateZ = objectJ.rotateZ;
            objectR.ScaleDifference = objectJ.scaleDifference;
            return objectR;
        }
    }
}
