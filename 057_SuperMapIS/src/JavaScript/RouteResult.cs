
/*
 * Builds the client-side route result from a Utility RouteResult; there is no reverse method. The
 * bounds go through MapRect and each node position through MapCoord. The path table goes through
 * DataTable and each path guide through PathGuide. Edge IDs, node IDs and costs pass through
 * without conversion. Unlike ResultSet, a missing tracking layer leaves trackingLayerIndex at 0,
 * not -1.
 */
namespace SuperMap.IS.JavaScript
{
	public class RouteResult
	{
		public RouteResult()
		{
		}
		
		public static SuperMap.IS.JavaScript.RouteResult ConvertFrom(SuperMap.IS.Utility.RouteResult rrr)
		{
			if (rrr == null)
			{
				return null;
			}
			else
			{
				SuperMap.IS.JavaScript.RouteResult rr = new SuperMap.IS.JavaScript.RouteResult();
				rr.bounds = SuperMap.IS.JavaScript.MapRect.ConvertFrom(rrr.Bounds);
				// The ID arrays are int arrays and are assigned directly, with no element loop.
				rr.edgeIDs = rrr.EdgeIDs;
				rr.nodeIDs = rrr.NodeIDs;
				// Only null is skipped. An empty NodePositions array becomes an empty
				// nodePositions array.
				if (rrr.NodePositions != null)
				{
					rr.nodePositions = new SuperMap.IS.JavaScript.MapCoord[rrr.NodePositions.Length];
					for (int i = 0; i < rrr.NodePositions.Length; ++i)
					{
						rr.nodePositions[i] = SuperMap.IS.JavaScript.MapCoord.ConvertFrom(rrr.NodePositions[i]);
					}
				}
				// The path table is converted only when present; otherwise pathTable stays null.
				if (rrr.PathTable != null)
				{
					rr.pathTable = SuperMap.IS.JavaScript.DataTable.ConvertFrom(rrr.PathTable);
				}
				rr.totalLength = rrr.TotalLength;
				if (rrr.PathGuides != null)
				{
					rr.pathGuides = new SuperMap.IS.JavaScript.PathGuide[rrr.PathGuides.Length];
					for (int i = 0; i < rrr.PathGuides.Length; ++i)
					{
						rr.pathGuides[i] = SuperMap.IS.JavaScript.PathGuide.ConvertFrom(rrr.PathGuides[i]);
					}
				}
				rr.costs = rrr.Costs;
				// Session values are filled in only when the map result, its parameter and each value exist;
				// otherwise trackingLayerIndex stays 0 and userID stays null.
				if (rrr.MapResult != null && rrr.MapResult.ReturnMapParam != null)
				{
					if (rrr.MapResult.ReturnMapParam.TrackingLayer != null)
					{
						rr.trackingLayerIndex = rrr.MapResult.ReturnMapParam.TrackingLayer.HistoryIndex;
					}
					if (rrr.MapResult.ReturnMapParam.UserToken != null)
					{
						rr.userID = rrr.MapResult.ReturnMapParam.UserToken.UserID;
					}
				}
				return rr;
			}
		}
		
		public DataTable pathTable;
		
		public MapRect bounds;
		
		public MapCoord[] nodePositions;
		
		public int[] edgeIDs;
		
		public int[] nodeIDs;
		
		public double totalLength;
		
		public PathGuide[] pathGuides;
		
		public double[] costs;
		
		public int trackingLayerIndex;
		
		public string userID;
	}
}
