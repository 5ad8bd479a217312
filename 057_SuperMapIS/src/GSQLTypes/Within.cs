/*
 * Defines the WITHIN operation, testing a point, polygon or field against a polygon and returning
 * INTERGER, with a nested operation allowed as the first argument. parseParam takes the first
 * argument from Sub or from the text before the first comma. It parses the polygon from the first
 * POLYGON keyword to the end of the text.
 */
namespace SuperMap.IS.GSQLTypes
{
	
	/// <summary>  * <p>Title: 是否包含</p>
	/// * <p>Description: 指定的两个对象是否包含 </p>
	/// </summary>
	public class Within:Operation
	{
		public Within()
		{
			this.maxParams = 2;
			this.allowedTypes = new System.String[]{"POINT POLYGON", "POLYGON POLYGON", "GEOMETRY POLYGON", "POINT GEOMETRY", "GEOMETRY GEOMETRY"};
			this.allowSubOperation = true;
			returnType = "INTERGER";
		}
		
		/// <summary>  <p> Within </p>
		/// Within(xxx.POINT, poly)
		/// Within(xxx.POLYGON, poly)
		/// </summary>
		public override void  parseParam()
		{
			Operation subOp = Sub;
			paramNames = new System.String[2];
			System.String geoPara = ParamString;
			if (subOp != null)
			{
				paramNames[0] = subOp.returnType;
				// With a nested operation both values are added only when POLYGON is found;
				// otherwise params_Renamed gets nothing although paramNames[0] is already set.
				int begin = geoPara.IndexOf("POLYGON");
				if (begin != - 1)
				{
					paramNames[1] = "POLYGON";
					Polygon polygon = ParseUtil.parsePolygon(geoPara.Substring(begin));
					params_Renamed.Add(subOp.Name);
					params_Renamed.Add(polygon);
				}
			}
			else
			{
				paramNames[0] = "GEOMETRY";
				int index = geoPara.IndexOf(",");
				if (index != - 1)
				{
					// The field is kept as written, so "t.POINT, POLYGON((0 0,1 1))" stores
					// "t.POINT".
					params_Renamed.Add(geoPara.Substring(0, (index) - (0)));
				}
				int start = geoPara.IndexOf("POLYGON");
				if (start != - 1)
				{
					paramNames[1] = "POLYGON";
					// Everything from POLYGON to the end of the text goes to the parser, including
					// any text after the polygon's closing parenthesis.
					Polygon polygon = ParseUtil.parsePolygon(geoPara.Substring(start));
					params_Renamed.Add(polygon);
				}
			}
		}
	}
}
