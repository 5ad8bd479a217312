/*
 * Defines the DISTANCE operation over two arguments drawn from POINT, LINESTRING, POLYGON and
 * GEOMETRY, returning DOUBLE. parseParam splits the argument text at a comma. The side holding
 * ".GEOM" is kept as a text field reference, and the other side is parsed through ParseUtil into a
 * Polygon, LineString or Point.
 */
namespace SuperMap.IS.GSQLTypes
{
	
	/// <summary>  * <p>Title: 结果为指定两个几何对象间的最小距离</p>
	/// * <p>Description: 返回指定的两个几何对象间的最小距离</p>
	/// </summary>
	public class Distance:Operation
	{
		public Distance()
		{
			this.allowedTypes = new System.String[]{"POLYGON GEOMETRY", "GEOMETRY GEOMETRY", "LINESTRING GEOMETRY", "POINT GEOMETRY", "POLYGON POLYGON", "LINESTRING POLYGON", "POINT POLYGON", "GEOMETRY POLYGON", "LINESTRING LINESTRING", "POINT LINESTRING", "POLYGON LINESTRING", "GEOMETRY LINESTRING", "GEOMETRY POINT", "POLYGON POINT", "LINESTRING POINT", "POINT POINT"};
			maxParams = 2;
			allowSubOperation = false;
			returnType = "DOUBLE";
		}
		
		/// <summary>  <p> Distance(xxxx.GEOMETRY, Poly)</p> </summary>
		public override void  parseParam()
		{
			paramNames = new System.String[2];
			// Both lists are replaced on each call, so parsing again starts from empty rather than
			// appending.
			params_Renamed = new System.Collections.ArrayList();
			System.String geoPara = ParamString;
			if (geoPara != null && geoPara.Length > 0)
			{
				int index = geoPara.IndexOf(",");
				int geometryIn = geoPara.IndexOf(".GEOM");
				if (index != - 1)
				{
					//常数
					if (geometryIn == - 1)
					{
						// With no field reference both paramNames entries stay null and
						// params_Renamed stays empty; with no comma the same holds.
						return ;
					}
					//第一个参数是geometry
					if (index > geometryIn)
					{
						// For "t.GEOMETRY, POINT(1 2)" the first comma (10) follows ".GEOM" (1),
						// so this branch stores "t.GEOMETRY" and parses " POINT(1 2)".
						paramNames[0] = "GEOMETRY";
						params_Renamed.Add(geoPara.Substring(0, (index) - (0)));
						System.String geoParam = geoPara.Substring(index + 1);
						// Keywords are looked for in the whole argument text and tried in the
						// order POLYGON, LINESTRING, POINT, so the first one found decides the
						// type.
						int pos = geoPara.LastIndexOf("POLYGON");
						if (pos != - 1)
						{
							paramNames[1] = "POLYGON";
							Polygon poly = ParseUtil.parsePolygon(geoParam);
							params_Renamed.Add(poly);
						}
						else if (geoPara.IndexOf("LINESTRING") != - 1)
						{
							paramNames[1] = "LINESTRING";
							LineString line = ParseUtil.parseLineString(geoParam);
							params_Renamed.Add(line);
						}
						else if (geoPara.IndexOf("POINT") != - 1)
						{
							paramNames[1] = "POINT";
							Point point = ParseUtil.parse2DPoint(geoParam);
							params_Renamed.Add(point);
						}
					}
					else
					{
						// In the geometry-second form, the text before the last comma is parsed
						// as the first argument when a keyword occurs, and the text after the
						// last comma is stored as the second argument.
						index = geoPara.LastIndexOf(",");
						// For "POINT(1 2), t.GEOMETRY" the first comma (10) precedes ".GEOM" (13),
						// so this branch runs and "POINT(1 2)" becomes a Point.
						paramNames[1] = "GEOMETRY";
						System.String geoParam = geoPara.Substring(0, index);
						int pos = geoPara.LastIndexOf("POLYGON");
						if (pos != - 1)
						{
							paramNames[0] = "POLYGON";
							Polygon poly = ParseUtil.parsePolygon(geoParam);
							params_Renamed.Add(poly);
						}
						else if (geoPara.IndexOf("LINESTRING") != - 1)
						{
							paramNames[0] = "LINESTRING";
							LineString line = ParseUtil.parseLineString(geoParam);
							params_Renamed.Add(line);
						}
						else if (geoPara.IndexOf("POINT") != - 1)
						{
							paramNames[0] = "POINT";
							Point point = ParseUtil.parse2DPoint(geoParam);
							params_Renamed.Add(point);
						}
						// Added after any parsed shape so params_Renamed follows paramNames order;
						// the text keeps its leading space, here " t.GEOMETRY".
						params_Renamed.Add(geoPara.Substring(index + 1));
					}
				}
			}
		}
	}
}
