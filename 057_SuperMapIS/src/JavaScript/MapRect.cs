/*
 * Converts a map rectangle given by its left-bottom and right-top corners. Each corner goes
 * through MapCoord's converters. A null rectangle yields null. A null corner yields a null corner
 * in the new object, while the other corner is still converted.
 */
namespace SuperMap.IS.JavaScript
{
	public class MapRect
	{
		public MapRect()
		{
		}
		
		public static SuperMap.IS.Utility.MapRect ConvertTo(SuperMap.IS.JavaScript.MapRect mrJ)
		{
			if (mrJ == null)
			{
				return null;
			}
			else
			{
                SuperMap.IS.Utility.MapRect mr = new SuperMap.IS.Utility.MapRect();
				mr.LeftBottom = SuperMap.IS.JavaScript.MapCoord.ConvertTo(mrJ.leftBottom);
				mr.RightTop = SuperMap.IS.JavaScript.MapCoord.ConvertTo(mrJ.rightTop);
				return mr;
			}
		}
		
		public static SuperMap.IS.JavaScript.MapRect ConvertFrom(SuperMap.IS.Utility.MapRect mrR)
		{
			if (mrR == null)
			{
				return null;
			}
			else
			{
				SuperMap.IS.JavaScript.MapRect mr = new SuperMap.IS.JavaScript.MapRect();
				mr.leftBottom = SuperMap.IS.JavaScript.MapCoord.ConvertFrom(mrR.LeftBottom);
				mr.rightTop = SuperMap.IS.JavaScript.MapCoord.ConvertFrom(mrR.RightTop);
				return mr;
			}
		}
		
		public MapCoord leftBottom;
		
		public MapCoord rightTop;
	}
}
