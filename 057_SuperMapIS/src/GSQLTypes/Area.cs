/*
 * Defines the AREA operation on one POLYGON or GEOMETRY argument, returning DOUBLE and accepting a
 * nested operation as that argument.
 */
namespace SuperMap.IS.GSQLTypes
{
	
	/// <summary>  * <p>Title: 面积</p>
	/// * <p>Description: 面积</p>
	/// </summary>
	public class Area:Operation
	{
		public Area()
		{
			this.allowedTypes = new System.String[]{"POLYGON", "GEOMETRY"};
			maxParams = 1;
			allowSubOperation = true;
			returnType = "DOUBLE";
		}
		
		/// <summary> Parses Area(xxx.GEOMETRY) </summary>
		public override void  parseParam()
		{
			Operation subOp = Sub;
			paramNames = new System.String[1];
			System.String geoPara = ParamString;
			// A nested operation comes first; without one, text lacking ".GEOM" records nothing
			// and paramNames[0] stays null.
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
