/*
 * Defines the CENTRIOD operation on one POLYGON or GEOMETRY argument, returning POINT; it accepts
 * no nested operation.
 */
namespace SuperMap.IS.GSQLTypes
{
	
	/// <summary>  * <p>Title: 中心点</p>
	/// * <p>Description: 中心点</p>
	/// </summary>
	public class Centriod:Operation
	{
		public Centriod()
		{
			this.allowedTypes = new System.String[]{"POLYGON", "GEOMETRY"};
			maxParams = 1;
			allowSubOperation = false;
			returnType = "POINT";
		}
		
		/// <summary> Parses CENTRIOD(xxx.GEOMETRY) or CENTRIOD(xxx.POLYGON)</summary>
		public override void  parseParam()
		{
			System.String geoPara = ParamString;
			geoPara = geoPara.Trim();
			// The suffix is removed before storing, so " t.GEOMETRY " is kept as "t", unlike AREA,
			// which keeps the full text.
			geoPara = geoPara.Replace(".GEOMETRY", "");
			this.paramNames = new System.String[]{"GEOMETRY"};
			params_Renamed.Add(geoPara);
		}
	}
}
