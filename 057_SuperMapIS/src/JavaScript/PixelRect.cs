/*
 * Converts a pixel rectangle given by its left-top and right-bottom corners. Each corner goes
 * through PixelCoord's converters, and a null rectangle or corner stays null. MapStatus uses it
 * for the referViewer field.
 */
namespace SuperMap.IS.JavaScript
{
	public class PixelRect
	{
		public PixelRect()
		{
		}
		
		public static SuperMap.IS.Utility.PixelRect ConvertTo(SuperMap.IS.JavaScript.PixelRect prJ)
		{
			if (prJ == null)
			{
				return null;
			}
			else
			{
                SuperMap.IS.Utility.PixelRect pr = new SuperMap.IS.Utility.PixelRect();
				// The corners run top-left to bottom-right in pixel space, unlike MapRect, which
				// stores left-bottom and right-top.
				pr.LeftTop = SuperMap.IS.JavaScript.PixelCoord.ConvertTo(prJ.leftTop);
				pr.RightBottom = SuperMap.IS.JavaScript.PixelCoord.ConvertTo(prJ.rightBottom);
				return pr;
			}
		}
		
		public static SuperMap.IS.JavaScript.PixelRect ConvertFrom(SuperMap.IS.Utility.PixelRect prR)
		{
			if (prR == null)
			{
				return null;
			}
			else
			{
				SuperMap.IS.JavaScript.PixelRect pr = new SuperMap.IS.JavaScript.PixelRect();
				pr.leftTop = SuperMap.IS.JavaScript.PixelCoord.ConvertFrom(prR.LeftTop);
				pr.rightBottom = SuperMap.IS.JavaScript.PixelCoord.ConvertFrom(prR.RightBottom);
				return pr;
			}
		}
		
		public PixelCoord leftTop;
		
		public PixelCoord rightBottom;
	}
}
