/*
 * Converts one query record in both directions. Bounds go through MapRect, the center through
 * MapCoord and the shape through Geometry. The field values pass through without conversion, and
 * null input returns null.
 */
namespace SuperMap.IS.JavaScript
{
	public class Record
	{
		public Record()
		{
		}
		
		public static SuperMap.IS.Utility.Record ConvertTo(SuperMap.IS.JavaScript.Record rJ)
		{
			if (rJ == null)
			{
				return null;
			}
			else
			{
                SuperMap.IS.Utility.Record r = new SuperMap.IS.Utility.Record();
				r.Bounds = SuperMap.IS.JavaScript.MapRect.ConvertTo(rJ.bounds);
				r.Center = SuperMap.IS.JavaScript.MapCoord.ConvertTo(rJ.center);
				// fieldValues is a plain string array, so it needs no element conversion. Each
				// value arrives as text whatever the field's type.
				r.FieldValues = rJ.fieldValues;
                r.Shape = SuperMap.IS.JavaScript.Geometry.ConvertTo(rJ.shape);
				return r;
			}
		}
		
		public static SuperMap.IS.JavaScript.Record ConvertFrom(SuperMap.IS.Utility.Record rR)
		{
			if (rR == null)
			{
				return null;
			}
			else
			{
				SuperMap.IS.JavaScript.Record r = new SuperMap.IS.JavaScript.Record();
				r.bounds = SuperMap.IS.JavaScript.MapRect.ConvertFrom(rR.Bounds);
				r.center = SuperMap.IS.JavaScript.MapCoord.ConvertFrom(rR.Center);
				r.fieldValues = rR.FieldValues;
				r.shape = SuperMap.IS.JavaScript.Geometry.ConvertFrom(rR.Shape);
				return r;
			}
		}
		
		public MapRect bounds;
		
		public MapCoord center;
		
		public string[] fieldValues;
		
		/// <summary>
		/// The shape is converted by Geometry, while bounds and center use the coordinate
		/// converters.
		/// </summary>
		public Geometry shape;
	}
}
