/*
 * Copies network settings field by field between the Utility NetworkSetting and this form. Each
 * direction copies the same 15 values, and both return null for null input. A new instance starts
 * with the node ID field names "SmFNode" and "SmTNode" and the one-way values 1, 2 and 3.
 * ConvertFrom overwrites every field, so a null in the source replaces these defaults rather than
 * keeping them.
 */
namespace SuperMap.IS.JavaScript
{
	public class NetworkSetting
	{
		public NetworkSetting()
		{
		}
		
		public static SuperMap.IS.Utility.NetworkSetting ConvertTo(SuperMap.IS.JavaScript.NetworkSetting nsJ)
		{
			if (nsJ == null)
			{
				return null;
			}
			else
			{
                SuperMap.IS.Utility.NetworkSetting ns = new SuperMap.IS.Utility.NetworkSetting();
				// The barrier lists are int arrays that are assigned without an element-by-element
				// loop, unlike the object arrays in other converters.
				ns.BarrierEdges = nsJ.barrierEdges;
				ns.BarrierNodes = nsJ.barrierNodes;
				ns.EdgeFilter = nsJ.edgeFilter;
				ns.EdgeIDField = nsJ.edgeIDField;
				// FTWeightField and TFWeightField keep their upper-case names on both sides.
				ns.FTWeightField = nsJ.FTWeightField;
				ns.NetworkLayerName = nsJ.networkLayerName;
				ns.NodeIDField = nsJ.nodeIDField;
				ns.TFWeightField = nsJ.TFWeightField;
				ns.FromNodeIDField = nsJ.fromNodeIDField;
				ns.ToNodeIDField = nsJ.toNodeIDField;
				ns.RoadRuleField = nsJ.roadRuleField;
				ns.FromToOneWayValue = nsJ.fromToOneWayValue;
				ns.ToFromOneWayValue = nsJ.toFromOneWayValue;
				ns.TwoWayValue = nsJ.twoWayValue;
				ns.ProhibitValue = nsJ.prohibitValue;
				return ns;
			}
		}
		
		public static SuperMap.IS.JavaScript.NetworkSetting ConvertFrom(SuperMap.IS.Utility.NetworkSetting nsR)
		{
			if (nsR == null)
			{
				return null;
			}
			else
			{
				SuperMap.IS.JavaScript.NetworkSetting ns = new SuperMap.IS.JavaScript.NetworkSetting();
				ns.barrierEdges = nsR.BarrierEdges;
				ns.barrierNodes = nsR.BarrierNodes;
				ns.edgeFilter = nsR.EdgeFilter;
				ns.edgeIDField = nsR.EdgeIDField;
				ns.FTWeightField = nsR.FTWeightField;
				ns.networkLayerName = nsR.NetworkLayerName;
				ns.nodeIDField = nsR.NodeIDField;
				ns.TFWeightField = nsR.TFWeightField;
				ns.fromNodeIDField = nsR.FromNodeIDField;
				ns.toNodeIDField = nsR.ToNodeIDField;
				ns.roadRuleField = nsR.RoadRuleField;
				ns.fromToOneWayValue = nsR.FromToOneWayValue;
				ns.toFromOneWayValue = nsR.ToFromOneWayValue;
				ns.twoWayValue = nsR.TwoWayValue;
				ns.prohibitValue = nsR.ProhibitValue;
				return ns;
			}
		}
		
		public string networkLayerName;
		
		public string nodeIDField;
		
		public string edgeIDField;
		
		public string edgeFilter;
		
		public string FTWeightField;
		
		public string TFWeightField;
		
		public int[] barrierEdges;
		
		public int[] barrierNodes;
		
		public string roadRuleField;
		
		/// <summary>
		/// prohibitValue has no default, so it stays null until it is set.
		/// </summary>
		public int? prohibitValue;
		
		/// <summary>
		/// These two defaults apply only to instances built directly. Both converters overwrite
		/// them.
		/// </summary>
		public string fromNodeIDField = "SmFNode";
		
		public string toNodeIDField = "SmTNode";
		
		/// <summary>
		/// The three direction values are nullable. They start as 1, 2 and 3 and are copied as they
		/// are, including null.
		/// </summary>
		public int? fromToOneWayValue = 1;
		
		public int? toFromOneWayValue = 2;
		
		public int? twoWayValue = 3;
	}
}
