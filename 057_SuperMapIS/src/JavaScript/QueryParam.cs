using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
	/// <summary>
	/// Converts query parameters in both directions, with null in giving null out. Each layer goes
	/// through QueryLayer's converters. Unlike QueryLayer and RouteParam, this class always passes
	/// the highlight to Highlight's converter, even when it is null. networkType is kept as an int
	/// on this side and cast to and from the Utility FeatureType enum. A new instance asks for 10
	/// records with geometry, but ConvertFrom replaces those defaults with the source values.
	/// </summary>
	public class QueryParam
	{
		public QueryParam()
		{
		}
		
		public static SuperMap.IS.Utility.QueryParam ConvertTo(SuperMap.IS.JavaScript.QueryParam qpJ)
		{
			if (qpJ == null)
			{
				return null;
			}
			else
			{
                SuperMap.IS.Utility.QueryParam qp = new SuperMap.IS.Utility.QueryParam();
				qp.CustomParams = qpJ.customParams;
				qp.ExpectCount = qpJ.expectCount;
				qp.HasGeometry = qpJ.hasGeometry;
				qp.Highlight = SuperMap.IS.JavaScript.Highlight.ConvertTo(qpJ.highlight);
				// queryAllLayer maps to IsAllLayer.
				qp.IsAllLayer = qpJ.queryAllLayer;
				// Only a null layer array is skipped. An empty one becomes an empty Layers array.
				if (qpJ.queryLayers != null)
				{
                    qp.Layers = new SuperMap.IS.Utility.QueryLayer[qpJ.queryLayers.Length];
					for (int i = 0; i < qpJ.queryLayers.Length; ++i)
					{
                        qp.Layers[i] = SuperMap.IS.JavaScript.QueryLayer.ConvertTo(qpJ.queryLayers[i]);
					}
				}
				// The cast keeps the number as it is and does not check it. For example, 3 becomes
				// the FeatureType value whose underlying number is 3, whether or not such a member
				// is named.
				qp.NetworkType = (SuperMap.IS.Utility.FeatureType)qpJ.networkType;
				qp.ReturnFields = qpJ.returnFields;
				qp.StartRecord = qpJ.startRecord;
				qp.WhereClause = qpJ.whereClause;
				qp.ReturnCenterAndBounds = qpJ.returnCenterAndBounds;
			    qp.ReturnShape = qpJ.returnShape;
				return qp;
			}
		}
		
		public static SuperMap.IS.JavaScript.QueryParam ConvertFrom(SuperMap.IS.Utility.QueryParam qpR)
		{
			if (qpR == null)
			{
				return null;
			}
			else
			{
				SuperMap.IS.JavaScript.QueryParam qp = new SuperMap.IS.JavaScript.QueryParam();
				qp.customParams = qpR.CustomParams;
				qp.expectCount = qpR.ExpectCount;
				qp.hasGeometry = qpR.HasGeometry;
				qp.highlight = SuperMap.IS.JavaScript.Highlight.ConvertFrom(qpR.Highlight);
				qp.queryAllLayer = qpR.IsAllLayer;
				if (qpR.Layers != null)
				{
					qp.queryLayers = new SuperMap.IS.JavaScript.QueryLayer[qpR.Layers.Length];
					for (int i = 0; i < qpR.Layers.Length; ++i)
					{
						qp.queryLayers[i] = SuperMap.IS.JavaScript.QueryLayer.ConvertFrom(qpR.Layers[i]);
					}
				}
				// The reverse cast stores the enum's underlying number, so the pair round-trips
				// any int.
				qp.networkType = (int) qpR.NetworkType;
				qp.returnFields = qpR.ReturnFields;
				qp.startRecord = qpR.StartRecord;
				qp.whereClause = qpR.WhereClause;
				qp.returnCenterAndBounds = qpR.ReturnCenterAndBounds;
			    qp.returnShape = qpR.ReturnShape;
				return qp;
			}
		}
		
		public int networkType;
		
		public string[] returnFields;
		
		public int startRecord;
		
		public string customParams = "";
		
		/// <summary>
		/// expectCount 10 and hasGeometry true hold only for instances built directly.
		/// </summary>
		public int expectCount = 10;
		
		public bool hasGeometry = true;
		
		public string whereClause = "";
		
		public Highlight highlight;
		
		public bool queryAllLayer;
		
		public QueryLayer[] queryLayers;
		
		public bool returnCenterAndBounds;
		
		public bool returnShape;
	}
}
