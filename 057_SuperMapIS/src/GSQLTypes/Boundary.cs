namespace SuperMap.IS.GSQLTypes
{
	/// <summary>  * <p>Title: 边界</p>
	/// * <p>Description: 边界</p>
	/// </summary>
	public class Boundary:Operation
	{
		public Boundary()
		{
			// Takes one argument with no nesting, and the result is a POLYGON.
			this.allowedTypes = new System.String[]{"POLYGON", "GEOMETRY"};
			maxParams = 1;
			allowSubOperation = false;
			returnType = "POLYGON";
		}
		
		/// <summary> Parses BOUNDARY(xxx.GEOMETRY) or BOUNDARY(xxx.POLYGON)</summary>
		public override void  parseParam()
		{
			// The argument is stored as given, without the trimming Centriod applies.
			System.String geoPara = ParamString;
			paramNames = new System.String[1];
			paramNames[0] = "GEOMETRY";
			params_Renamed.Add(geoPara);
		}
	}
}
