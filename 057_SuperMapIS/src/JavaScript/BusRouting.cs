/*
 * Converts a bus route between the SuperMap.IS.Utility BusRoutingItem and a class in this
 * namespace with lower-case fields, in both directions. ConvertFrom and ConvertTo mirror each
 * other. Each returns null for a null argument, rebuilds the line and stop arrays one element at a
 * time through the BusLine and BusStop converters, and carries the distance, time and two parts
 * arrays across directly.
 */
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
	public sealed class BusRouting
	{
		public BusLine[] busLines;
		public BusStop[] upStops;
		public BusStop[] downStops;
		public double distance;
		public double time;
		public double[] partsAngle;
		public double[] partsDistance;
		public static BusRouting ConvertFrom( BusRoutingItem objectR )
		{
			if ( null == objectR )
			{
				return null;
			}
			
			BusRouting objD = new BusRouting();
			// A null source array leaves the field null, while an empty one yields a new empty
			// array, so a zero-length list stays distinct from an absent one.
			if ( null != objectR.BusLines )
			{
				objD.busLines = new BusLine[ objectR.BusLines.Length ];
				for ( int i = 0; i < objectR.BusLines.Length; i++ )
				{
					objD.busLines[i] = BusLine.ConvertFrom( objectR.BusLines[i] );
				}
			}
			if ( null != objectR.UpStops )
			{
				objD.upStops = new BusStop[ objectR.UpStops.Length ];
				for ( int i = 0; i < objectR.UpStops.Length; i++ )
				{
					objD.upStops[i] = BusStop.ConvertFrom( objectR.UpStops[i] );
				}
			}
			if ( null != objectR.DownStops )
			{
				objD.downStops = new BusStop[ objectR.DownStops.Length ];
				for ( int i = 0; i < objectR.DownStops.Length; i++ )
				{
					objD.downStops[i] = BusStop.ConvertFrom( objectR.DownStops[i] );
				}
			}
			objD.distance = objectR.Distance;
			objD.time = objectR.Time;
			// These two arrays are assigned directly rather than rebuilt element by element, so
			// both objects refer to the array the source property returns.
			objD.partsAngle = objectR.PartsAngle;
			objD.partsDistance = objectR.PartsDistance;
			return objD;
		}

		public static BusRoutingItem ConvertTo( BusRouting objectJ )
		{
			if ( null == objectJ )
			{
				return null;
			}
			
			BusRoutingItem objD = new BusRoutingItem();
			// Field for field this mirrors ConvertFrom, so a round trip keeps null and empty
			// arrays apart in the same way.
			if ( null != objectJ.busLines )
			{
				objD.BusLines = new BusLineItem[ objectJ.busLines.Length ];
				for ( int i = 0; i < objectJ.busLines.Length; i++ )
				{
					objD.BusLines[i] = BusLine.ConvertTo( objectJ.busLines[i] );
				}
			}
			if ( null != objectJ.upStops )
			{
				objD.UpStops = new BusStopItem[ objectJ.upStops.Length ];
				for ( int i = 0; i < objectJ.upStops.Length; i++ )
				{
					objD.UpStops[i] = BusStop.ConvertTo( objectJ.upStops[i] );
				}
			}
			if ( null != objectJ.downStops )
			{
				objD.DownStops = new BusStopItem[ objectJ.downStops.Length ];
				for ( int i = 0; i < objectJ.downStops.Length; i++ )
				{
					objD.DownStops[i] = BusStop.ConvertTo( objectJ.downStops[i] );
				}
			}
			objD.Distance = objectJ.distance;
			objD.Time = objectJ.time;
			objD.PartsAngle = objectJ.partsAngle;
			objD.PartsDistance = objectJ.partsDistance;
			return objD;
		}
	}
}
