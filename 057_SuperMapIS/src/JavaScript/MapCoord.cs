/*
 * Copies an x/y map coordinate between the Utility MapCoord and this form, returning null for null
 * input. Otherwise it returns a new object that holds the same two doubles.
 */
namespace SuperMap.IS.JavaScript
{
	public class MapCoord
	{
		public MapCoord()
		{
		}
		
		public static SuperMap.IS.Utility.MapCoord ConvertTo(SuperMap.IS.JavaScript.MapCoord mcJ)
		{
			if (mcJ == null)
			{
				return null;
			}
			else
			{
                SuperMap.IS.Utility.MapCoord mc = new SuperMap.IS.Utility.MapCoord();
				mc.X = mcJ.x;
				mc.Y = mcJ.y;
				return mc;
			}
		}
		
		public static SuperMap.IS.JavaScript.MapCoord ConvertFrom(SuperMap.IS.Utility.MapCoord mcR)
		{
			if (mcR == null)
			{
				return null;
			}
			else
			{
				SuperMap.IS.JavaScript.MapCoord mc = new SuperMap.IS.JavaScript.MapCoord();
				mc.x = mcR.X;
				mc.y = mcR.Y;
				return mc;
			}
		}
		
		public double x;
		
		public double y;
	}
}
