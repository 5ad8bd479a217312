namespace SuperMap.IS.GSQLTypes
{
	
	/// <summary>  * <p>Title: 缓冲区查询</p>
	/// * <p>Description: 缓冲区查询</p>
	/// </summary>
	public class Buffer:Operation
	{
		public Buffer()
		{
			// Takes one argument, which a nested operation may replace, and the result is a
			// POLYGON.
			this.allowedTypes = new System.String[]{"POLYGON", "GEOMETRY"};
			maxParams = 1;
			allowSubOperation = true;
			returnType = "POLYGON";
		}
		
		/// <summary> Parses Buffer(xxx.GEOMETRY) </summary>
		public override void  parseParam()
		{
			Operation subOp = Sub;
			paramNames = new System.String[1];
			System.String geoPara = ParamString;
			// The nested operation's Name is stored, and its returnType becomes the type.
			if (subOp != null)
			{
				paramNames[0] = subOp.returnType;
				params_Renamed.Add(subOp.Name);
				return ;
			}
			else if (geoPara.IndexOf(".GEOM") != - 1)
			{
				paramNames[0] = "GEOMETRY";
				params_Renamed.Add(geoPara);
			}
		}
	}
}
