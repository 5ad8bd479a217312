namespace SuperMap.IS.GSQLTypes
{
	
	
	/// <summary>  * <p>Title: 包含</p>
	/// * <p>Description: 包含</p>
	/// </summary>
	public class Contains:Operation
	{
		public Contains()
		{
			this.allowedTypes = new System.String[]{"POLYGON GEOMETRY", "GEOMETRY GEOMETRY", "POLYGON POLYGON", "GEOMETRY POLYGON"};
			maxParams = 2;
			allowSubOperation = false;
			returnType = "INTERGER";
		}
		
		/// <summary>  用于解析 CONTAINS(POLYGON(xxx), xxxx.GEOMETRY)</summary>
		public override void  parseParam()
		{
			paramNames = new System.String[2];
			params_Renamed = new System.Collections.ArrayList();
			System.String geoPara = ParamString;
			if (geoPara != null && geoPara.Length > 0)
			{
				int index = geoPara.IndexOf(",");
				int geometryIn = geoPara.IndexOf(".GEOM");
				if (index != - 1)
				{
					// No ".GEOM" means both arguments are constants, so nothing is recorded.
					if (geometryIn == - 1)
					{
						//常数
						return ;
					}
					// The comma lies after ".GEOM", so the geometry comes first and the polygon is
					// parsed from the rest.
					if (index > geometryIn)
					{
						//第一个参数是geometry
						paramNames[0] = "GEOMETRY";
						params_Renamed.Add(geoPara.Substring(0, (index) - (0)));
						
						System.String polyPara = geoPara.Substring(index + 1);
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
						// Otherwise paramNames become POLYGON, GEOMETRY. The parse of the text
						// before the last comma is added first, then the text after that comma,
						// keeping params in paramNames order.
						index = geoPara.LastIndexOf(",");
						paramNames[1] = "GEOMETRY";
						System.String polyPara = geoPara.Substring(0, (index) - (0));
						int pos = geoPara.LastIndexOf("POLYGON");
						// If POLYGON never occurs, neither argument is added, although
						// paramNames[1] is already GEOMETRY.
						if (pos != - 1)
						{
							paramNames[0] = "POLYGON";
							Polygon poly = ParseUtil.parsePolygon(polyPara);
							params_Renamed.Add(poly);
							params_Renamed.Add(geoPara.Substring(index + 1));
						}
					}
				}
			}
		}
	}
}
