/*
 * Builds the client-side query result from a Utility ResultSet; there is no reverse method. It
 * copies the counts and the custom response. Each recordset goes through Recordset.ConvertFrom. It
 * reads the tracking layer index and the user ID from the map result's parameter when those are
 * present.
 */
namespace SuperMap.IS.JavaScript
{
	public class ResultSet
	{
		public ResultSet()
		{
		}
		
		public static SuperMap.IS.JavaScript.ResultSet ConvertFrom(SuperMap.IS.Utility.ResultSet rsR)
		{
			if (rsR == null)
			{
				return null;
			}
			else
			{
				SuperMap.IS.JavaScript.ResultSet rs = new SuperMap.IS.JavaScript.ResultSet();
				rs.currentCount = rsR.CurrentCount;
				rs.customResponse = rsR.CustomResponse;
				if (rsR.Recordsets != null)
				{
					// An empty Recordsets array gives an empty recordsets array; only null leaves
					// it null.
					rs.recordsets = new SuperMap.IS.JavaScript.Recordset[rsR.Recordsets.Length];
					for (int i = 0; i < rsR.Recordsets.Length; ++i)
					{
						rs.recordsets[i] = SuperMap.IS.JavaScript.Recordset.ConvertFrom(rsR.Recordsets[i]);
					}
				}
				// MapResult, ReturnMapParam, TrackingLayer and UserToken may be absent,
				// in which case the defaults are kept.
				if (rsR.MapResult != null && rsR.MapResult.ReturnMapParam != null)
				{
					if (rsR.MapResult.ReturnMapParam.TrackingLayer != null)
					{
						rs.trackingLayerIndex = rsR.MapResult.ReturnMapParam.TrackingLayer.HistoryIndex;
					}
					if (rsR.MapResult.ReturnMapParam.UserToken != null)
					{
						rs.userID = rsR.MapResult.ReturnMapParam.UserToken.UserID;
					}
				}
				// totalCount and currentCount are copied separately, and nothing here compares
				// them.
				rs.totalCount = rsR.TotalCount;
				return rs;
			}
		}
		
		public int currentCount;
		
		public string customResponse = "";
		
		public Recordset[] recordsets;
		
		/// <summary>
		/// -1 is the value that remains when no tracking layer is found in the source.
		/// </summary>
		public int trackingLayerIndex = -1;
		
		public int totalCount;
		
		public string userID = "";
	}
}
