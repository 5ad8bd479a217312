/*
 * Converts network analysis parameters in both directions. Three nested settings go through
 * NetworkSetting, TurnTableSetting and LocationAllocateSetting, and tolerance is copied directly.
 * Null input returns null, and a null nested setting comes out null. RouteParam uses both
 * directions for its networkParams field.
 */
namespace SuperMap.IS.JavaScript
{
	/// <summary>
	/// Every field is public and has no constructor logic, so a new instance starts with null
	/// settings and a tolerance of 0.
	/// </summary>
	public class NetworkParams
	{
		public NetworkParams()
		{
		}
		
		public static SuperMap.IS.Utility.NetworkParams ConvertTo(SuperMap.IS.JavaScript.NetworkParams npJ)
		{
			if (npJ == null)
			{
				return null;
			}
			else
			{
                SuperMap.IS.Utility.NetworkParams np = new SuperMap.IS.Utility.NetworkParams();
				np.NetworkSetting = SuperMap.IS.JavaScript.NetworkSetting.ConvertTo(npJ.networkSetting);
				// tolerance is the only value copied without a nested converter.
				np.Tolerance = npJ.tolerance;
				np.TurnTableSetting = SuperMap.IS.JavaScript.TurnTableSetting.ConvertTo(npJ.turnTableSetting);
				np.LocationAllocateSetting = SuperMap.IS.JavaScript.LocationAllocateSetting.ConvertTo(npJ.locationAllocateSetting);
				return np;
			}
		}
		
		public static SuperMap.IS.JavaScript.NetworkParams ConvertFrom(SuperMap.IS.Utility.NetworkParams npR)
		{
			if (npR == null)
			{
				return null;
			}
			else
			{
				SuperMap.IS.JavaScript.NetworkParams np = new SuperMap.IS.JavaScript.NetworkParams();
				np.networkSetting = SuperMap.IS.JavaScript.NetworkSetting.ConvertFrom(npR.NetworkSetting);
				np.tolerance = npR.Tolerance;
				np.turnTableSetting = SuperMap.IS.JavaScript.TurnTableSetting.ConvertFrom(npR.TurnTableSetting);
				np.locationAllocateSetting = SuperMap.IS.JavaScript.LocationAllocateSetting.ConvertFrom(npR.LocationAllocateSetting);
				return np;
			}
		}
		
		/// <summary>
		/// Holds the network layer and field settings that NetworkSetting converts.
		/// </summary>
		public NetworkSetting networkSetting;
		
		public double tolerance;
		
		public TurnTableSetting turnTableSetting;
		
		public LocationAllocateSetting locationAllocateSetting;
	}
}
