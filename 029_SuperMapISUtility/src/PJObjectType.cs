/*
 * Lists map projection kinds as integer codes. Unknown is -1, Undefined is 0, and the remaining
 * members form a counted run that starts at 43001.
 */
using System;

namespace SuperMap.IS.Utility
{
	[Serializable]
	public enum PJObjectType
	{
		Unknown = -1,
		Undefined,
		PLATE_CARREE = 43001,
		/// <summary>
		/// Each member without a value is one more than the member before it. Inserting a member
		/// here would shift every later code up to CHINA_AZIMUTHAL.
		/// </summary>
		EQUIDISTANT_CYLINDRICAL,
		MILLER_CYLINDRICAL,
		MERCATOR,
		GAUSS_KRUGER,
		TRANSVERSE_MERCATOR,
		ALBERS, //43007
		SINUSOIDAL,
		MOLLWEIDE,
		ECKERT_VI,
		ECKERT_V,
		ECKERT_IV,
		ECKERT_III,
		ECKERT_II,
		ECKERT_I,
		GALL_STEREOGRAPHIC,
		BEHRMANN, //43017
		WINKEL_I,
		WINKEL_II,
		LAMBERT_CONFORMAL_CONIC,
		POLYCONIC,
		QUARTIC_AUTHALIC,
		LOXIMUTHAL,
		BONNE,
		HOTINE,
		STEREOGRAPHIC,
		EQUIDISTANT_CONIC, //43027
		CASSINI,
		VAN_DER_GRINTEN_I,
		ROBINSON,
		TWO_POINT_EQUIDISTANT,
		EQUIDISTANT_AZIMUTHAL,
		LAMBERT_AZIMUTHAL_EQUAL_AREA,
		CONFORMAL_AZIMUTHAL,
		ORTHO_GRAPHIC,
		GNOMONIC,
		CHINA_AZIMUTHAL,
		/// <summary>
		/// CHINA_AZIMUTHAL takes 43037, so no member has 43038 or 43039.
		/// </summary>
		SANSON=43040,
		EQUALAREA_CYLINDRICAL=43041
	}
}
