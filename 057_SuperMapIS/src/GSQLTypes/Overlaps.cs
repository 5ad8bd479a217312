namespace SuperMap.IS.GSQLTypes
{
	
	/// <summary> Overlap</summary>
	public class Overlaps:Operation
	{
		
		public Overlaps()
		{
			this.allowedTypes = new System.String[]{"POLYGON GEOMETRY", "GEOMETRY GEOMETRY", "POLYGON POLYGON", "GEOMETRY POLYGON"};
			maxParams = 2;
			allowSubOperation = false;
			returnType = "INTERGER";
		}
		
		/// <summary>  用于解析 OVERLAPS(xxxx, xxxx)的方法</summary>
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
					if (geometryIn == - 1)
					{
						// No ".GEOM" means both arguments are constants, so nothing is recorded.
						return ;
					}
					// The comma lies after ".GEOM", so the geometry is the first argument.
					if (index > geometryIn)
					{
						//第一个参数是geometry
						paramNames[0] = "GEOMETRY";
						params_Renamed.Add(geoPara.Substring(0, (index) - (0)));
						System.String polyPara = geoPara.Substring(index + 1);
						// POLYGON is searched for in the whole string, but only the text after the
						// first comma is parsed.
						int pos = geoPara.LastIndexOf("POLYGON");
						if (pos != - 1)
						{
							paramNames[1] = "POLYGON";
							Polygon poly = ParseUtil.parsePolygon(polyPara);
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
						System.String polyPara = geoPara.Substring(0, index);
						int pos = geoPara.LastIndexOf("POLYGON");
						if (pos != - 1)
						{
							paramNames[0] = "POLYGON";
							Polygon poly = ParseUtil.parsePolygon(polyPara);
							params_Renamed.Add(poly);
						}
						params_Renamed.Add(geoPara.Substring(index + 1));
					}
				}
			}
		}
	}
}
