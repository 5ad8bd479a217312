/*
 * Gives each reference spheroid a fixed integer code, and -1 marks a user-defined one. Every
 * member sets its value explicitly, so the order of the list affects no value.
 */
using System;

namespace SuperMap.IS.Utility
{
	[Serializable]
	public enum PJSpheroidType
	{
		USER_DEFINED = -1,
		AIRY_1830 = 7001,
		AIRY_MOD = 7002,
		AUSTRALIAN = 7003,
		BESSEL_1841 = 7004,
		BESSEL_MOD = 7005,
		BESSEL_NAMIBIA = 7006,
		CLARKE_1858 = 7007,
		CLARKE_1866 = 7008,
		CLARKE_1866_MICH = 7009,
		CLARKE_1880_BENOIT = 7010,
		CLARKE_1880_IGN = 7011,
		CLARKE_1880_RGS = 7012,
		CLARKE_1880_ARC = 7013,
		CLARKE_1880_SGA = 7014,
		EVEREST_1830 = 7015,
		EVEREST_DEF_1967 = 7016,
		EVEREST_DEF_1975 = 7017,
		EVEREST_MOD = 7018,
		GRS_1980 = 7019,
		HELMERT_1906 = 7020,
		INDONESIAN = 7021,
		INTERNATIONAL_1924 = 7022,
		INTERNATIONAL_1967 = 7023,
		KRASOVSKY_1940 = 7024,
		NWL_9D = 7025,
		NWL_10D = 7026,
		PLESSIS_1817 = 7027,
		STRUVE_1860 = 7028,
		WAR_OFFICE = 7029,
		WGS_1984 = 7030,
		GEM_10C = 7031,
		OSU_86F = 7032,
		OSU_91A = 7033,
		CLARKE_1880 = 7034,
		SPHERE = 7035,
		GRS_1967 = 7036,
		WGS_1972 = 7037,
		/// <summary>
		/// The codes skip from 7037 to 7041 here, and a second range starts at 40001.
		/// </summary>
		ATS_1977 = 7041,
		WGS_1966 = 40001,
		FISCHER_1960 = 40002,
		FISCHER_1968 = 40003,
		FISCHER_MOD = 40004,
		HOUGH_1960 = 40005,
		EVEREST_MOD_1969 = 40006,
		WALBECK = 40007,
		SPHERE_AI = 40008,
		INTERNATIONAL_1975 = 40023,
        /// <summary>
        /// CHINA_2000 comes after the 40000 range but takes 7044. Because every value is explicit,
        /// its place in the list changes nothing, and no other member shares its code.
        /// </summary>
        CHINA_2000 = 7044
	}
}
