/*
 * Codes for datum transformation methods. BURSA_WOLF alone lies outside the 9603–9607 run.
 */
namespace SuperMap.IS.Utility
{
	public enum PJTransMethodType
	{
		GEOCENTRIC_TRANSLATION = 9603,
		MOLODENSKY = 9604,
		MOLODENSKY_ABRIDGED = 9605,
		POSITION_VECTOR = 9606,
		COORDINATE_FRAME = 9607,
		BURSA_WOLF = 42607
	}
}
