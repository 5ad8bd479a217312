/*
 * Builds the client-side form of a bus query result from a BusSolutionItem. The start and end stop
 * arrays go through BusStop.ConvertFrom, each routing goes through BusRouting.ConvertFrom, and the
 * return flag is copied.
 */
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
	public sealed class BusSolution
	{
		public BusRouting[]	 routings;
		public BusStop[]	 startStops;
		public BusStop[]	 endStops;
		public bool			 returnRouting;

		public static BusSolution ConvertFrom( BusSolutionItem bs )
		{
			if ( null == bs )
			{
				return null;
			}
			
			BusSolution js = new BusSolution();
			if ( null != bs.StartStops )
			{
				js.startStops = new BusStop[ bs.StartStops.Length ];
				for ( int i = 0; i < bs.StartStops.Length; i++ )
				{
					js.startStops[i] = BusStop.ConvertFrom( bs.StartStops[i] );
				}
			}
			if ( null != bs.EndStops )
			{
				js.endStops = new BusStop[ bs.EndStops.Length ];
				for ( int i = 0; i < bs.EndStops.Length; i++ )
				{
					js.endStops[i] = BusStop.ConvertFrom( bs.EndStops[i] );
				}
			}
			// BusRouting.ConvertFrom returns null for a null item, so null entries in RoutingItems
			// become null entries in routings instead of failing.
			if ( null != bs.RoutingItems )
			{
				js.routings = new BusRouting[ bs.RoutingItems.Length ];
				for ( int i = 0; i < bs.RoutingItems.Length; i++ )
				{
					js.routings[i] = BusRouting.ConvertFrom( bs.RoutingItems[i] );
				}
			}

			js.returnRouting = bs.ReturnRouting;
			
			return js;
		}
	}
}
