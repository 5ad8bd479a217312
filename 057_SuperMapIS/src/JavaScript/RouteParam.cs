/*
 * Converts route analysis parameters in both directions. The network parameters go through
 * NetworkParams and the path-information options through ReturnPathInfoParam. The three return
 * flags are copied directly, and null input returns null. The highlight is converted only when
 * present, which differs from QueryParam, where it is converted every time.
 */
namespace SuperMap.IS.JavaScript
{
	public class RouteParam
	{
		public RouteParam()
		{
		}
		
		public static SuperMap.IS.Utility.RouteParam ConvertTo(SuperMap.IS.JavaScript.RouteParam rpJ)
		{
			if (rpJ == null)
			{
				return null;
			}
			else
			{
                SuperMap.IS.Utility.RouteParam rp = new SuperMap.IS.Utility.RouteParam();
				// A null networkParams gives a null NetworkParams, because the nested converter
				// returns null for null.
				rp.NetworkParams = SuperMap.IS.JavaScript.NetworkParams.ConvertTo(rpJ.networkParams);
				rp.ReturnEdgeIDsAndNodeIDs = rpJ.returnEdgeIDsAndNodeIDs;
				rp.ReturnNodePositions = rpJ.returnNodePositions;
				rp.ReturnCosts = rpJ.returnCosts;
				rp.ReturnPathInfo = SuperMap.IS.JavaScript.ReturnPathInfoParam.ConvertTo(rpJ.returnPathInfo);
				// When highlight is null, rp.Highlight is never assigned and keeps the Utility
				// RouteParam's own starting value.
				if (rpJ.highlight != null)
				{
					rp.Highlight = SuperMap.IS.JavaScript.Highlight.ConvertTo(rpJ.highlight);
				}
				return rp;
			}
		}
		
		public static SuperMap.IS.JavaScript.RouteParam ConvertFrom(SuperMap.IS.Utility.RouteParam rpR)
		{
			if (rpR == null)
			{
				return null;
			}
			else
			{
				SuperMap.IS.JavaScript.RouteParam rp = new SuperMap.IS.JavaScript.RouteParam();
				rp.networkParams = SuperMap.IS.JavaScript.NetworkParams.ConvertFrom(rpR.NetworkParams);
				rp.returnEdgeIDsAndNodeIDs = rpR.ReturnEdgeIDsAndNodeIDs;
				rp.returnNodePositions = rpR.ReturnNodePositions;
				rp.returnCosts = rpR.ReturnCosts;
				rp.returnPathInfo = SuperMap.IS.JavaScript.ReturnPathInfoParam.ConvertFrom(rpR.ReturnPathInfo);
				if (rpR.Highlight != null)
				{
					rp.highlight = SuperMap.IS.JavaScript.Highlight.ConvertFrom(rpR.Highlight);
				}
				return rp;
			}
		}
		
		public NetworkParams networkParams;
		
		public ReturnPathInfoParam returnPathInfo;
		
		public bool returnNodePositions;
		
		public bool returnEdgeIDsAndNodeIDs;
		
		public Highlight highlight;
		
		public bool returnCosts;
	}
}
