/*
 * Defines the LENGTH operation on one LINESTRING or GEOMETRY argument, returning DOUBLE, with
 * allowSubOperation false.
 */
namespace SuperMap.IS.GSQLTypes
{
	
	/// <summary>  * <p>Title: 结果为指定几何要素的长度</p>
	/// * <p>Description: 结果为指定几何要素的长度</p>
	/// </summary>
	public class Length:Operation
	{
		public Length()
		{
			this.allowedTypes = new System.String[]{"LINESTRING", "GEOMETRY"};
			maxParams = 1;
			returnType = "DOUBLE";
			allowSubOperation = false;
		}
		
		/// <summary>  用于解析 LENGTH(xxx.GEOMETRY)的方法</summary>
		public override void  parseParam()
		{
			Operation subOp = Sub;
			paramNames = new System.String[1];
			System.String geoPara = ParamString;
			// A set Sub still supplies the parameter type and name; otherwise only text containing
			// ".GEOM" is recorded, else paramNames[0] stays null.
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
