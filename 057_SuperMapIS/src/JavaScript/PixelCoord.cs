/*
 * Copies an integer pixel coordinate between the Utility PixelCoord and this form. It returns null
 * for null input and otherwise a new object with the same x and y.
 */
namespace SuperMap.IS.JavaScript
{
	public class PixelCoord
	{
		public PixelCoord()
		{
		}
		
		public static SuperMap.IS.Utility.PixelCoord ConvertTo(SuperMap.IS.JavaScript.PixelCoord pcJ)
		{
			if (pcJ == null)
			{
				return null;
			}
			else
			{
                SuperMap.IS.Utility.PixelCoord pc = new SuperMap.IS.Utility.PixelCoord();
				pc.X = pcJ.x;
				pc.Y = pcJ.y;
				return pc;
			}
		}
		
		public static SuperMap.IS.JavaScript.PixelCoord ConvertFrom(SuperMap.IS.Utility.PixelCoord pcR)
		{
			if (pcR == null)
			{
				return null;
			}
			else
			{
				SuperMap.IS.JavaScript.PixelCoord pc = new SuperMap.IS.JavaScript.PixelCoord();
				pc.x = pcR.X;
				pc.y = pcR.Y;
				return pc;
			}
		}
		
		public int x;
		
		public int y;
	}
}
