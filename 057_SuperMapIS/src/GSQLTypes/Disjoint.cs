namespace SuperMap.IS.GSQLTypes
{
	/// <summary>  * <p>Title: 判断指定两个几何对象是否相离</p>
	/// * <p>Description: 判断指定两个几何对象是否相离</p>
	/// </summary>
	public class Disjoint:Operation
	{
		public Disjoint()
		{
			this.allowedTypes = new System.String[]{"POLYGON POLYGON", "POLYGON POINT", "POINT POLYGON", "GEOMETRY GEOMETRY", "GEOMETRY POLYGON", "GEOMETRY POINT", "POINT GEOMETRY", "POLYGON GEOMETRY"};
			maxParams = 2;
			allowSubOperation = true;
			returnType = "INTERGER";
		}
		
		/// <summary>  <p>　Disjoint(xxx.GEOMETRY , Poly)</p> </summary>
		public override void  parseParam()
		{
			paramNames = new System.String[2];
			// A fresh list, so a repeated parse starts empty.
			params_Renamed = new System.Collections.ArrayList();
			System.String geoPara = ParamString;
			if (geoPara != null && geoPara.Length > 0)
			{
				int index = geoPara.IndexOf(",");
				int geometryIn = geoPara.IndexOf(".GEOM");
				if (index != - 1)
				{
					// No ".GEOM" anywhere means both arguments are constants. The names stay null
					// and the list stays empty.
					if (geometryIn == - 1)
					{
						//常数
						return ;
					}
					// The comma lies after ".GEOM", so the geometry is the first argument.
					if (index > geometryIn)
					{
						//第一个参数是geometry
						paramNames[0] = "GEOMETRY";
						params_Renamed.Add(geoPara.Substring(0, (index) - (0)));
						System.String geoParam = geoPara.Substring(index + 1);
						// POLYGON is searched for in the whole string, but only the text after the
						// first comma is parsed.
						int pos = geoPara.LastIndexOf("POLYGON");
						if (pos != - 1)
						{
							paramNames[1] = "POLYGON";
							Polygon poly = ParseUtil.parsePolygon(geoParam);
							params_Renamed.Add(poly);
						}
					}
					else
					{
						// In the geometry-second form, the text before the last comma is parsed as
						// the polygon when POLYGON occurs, and the text after it is stored as the
						// geometry.
						index = geoPara.LastIndexOf(",");
						paramNames[1] = "GEOMETRY";
						System.String geoParam = geoPara.Substring(0, index);
						int pos = geoPara.LastIndexOf("POLYGON");
						if (pos != - 1)
						{
							paramNames[0] = "POLYGON";
							Polygon poly = ParseUtil.parsePolygon(geoParam);
							params_Renamed.Add(poly);
						}
						params_Renamed.Add(geoPara.Substring(index + 1));
					}
				}
			}
		}
	}
}
