/*
 * Gives each prime meridian a fixed integer code, and -1 marks a user-defined one.
 */
using System;

namespace SuperMap.IS.Utility
{
	[Serializable]
	public enum PJPrimeMeridianType
	{
		USER_DEFINED = -1,
		GREENWICH = 8901,
		ATHENS = 8912,
		BERN = 8907,
		BOGOTA = 8904,
		BRUSSELS = 8910,
		FERRO = 8909,
		JAKARTA = 8908,
		LISBON = 8902,
		MADRID = 8905,
		PARIS = 8903,
		ROME = 8906,
		STOCKHOLM = 8911
	}
}
