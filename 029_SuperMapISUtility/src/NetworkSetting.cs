/*
 * Holds names and values describing a network layer: node and edge ID fields, an edge filter, two
 * weight fields, barrier edge and node IDs, from/to node fields, a road-rule field and the integer
 * codes that field is compared with. The node fields and the first three codes get defaults from
 * field initializers. Serialization writes fifteen entries. The deserialization constructor always
 * reads the first eight and reads the other seven only when the stream holds more than eight.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// <para>${Utility_NetworkSetting_C#Title}</para>
	/// <para>${Utility_NetworkSetting_C#Description}</para>
	/// </summary>
    [Serializable]
    public sealed class NetworkSetting : ISerializable
	{
		/// <summary>
		/// <para>${Utility_NetworkSetting_NetworkLayerName_D}</para>
		/// </summary>
		public string NetworkLayerName;
		/// <summary>
		/// <para>${Utility_NetworkSetting_NodeIDField_D}</para>
		/// </summary>
		public string NodeIDField;
		/// <summary>
		/// <para>${Utility_NetworkSetting_EdgeIDField_D}</para>
		/// </summary>
		public string EdgeIDField;
		/// <summary>
		/// <para>${Utility_NetworkSetting_EdgeFilter_D}</para>
		/// </summary>
		public string EdgeFilter;
		/// <summary>
		/// <para>${Utility_NetworkSetting_FTWeightField_D}</para>
		/// </summary>
		public string FTWeightField;
		/// <summary>
		/// <para>${Utility_NetworkSetting_TFWeightField_D}</para>
		/// </summary>
		public string TFWeightField;
		/// <summary>
		/// <para>${Utility_NetworkSetting_BarrierEdges_D}</para>
		/// </summary>
		public int[] BarrierEdges;
		/// <summary>
		/// <para>${Utility_NetworkSetting_BarrierNodes_D}</para>
		/// </summary>
		public int[] BarrierNodes;
		/// <summary>
		/// <para>${Utility_NetworkSetting_FromNodeIDField_D}</para>
		/// </summary>
		public string FromNodeIDField = "SmFNode";
		/// <summary>
		/// <para>${Utility_NetworkSetting_ToNodeIDField_D}</para>
		/// </summary>
		public string ToNodeIDField = "SmTNode";
		/// <summary>
		/// <para>${Utility_NetworkSetting_RoadRuleField_D}</para>
		/// </summary>
		/// <remarks>要么用 EdgeFilter 来表示 禁行、正向、反向、双向，要么用 RoadRuleField 来表示。</remarks>
		public string RoadRuleField;
		/// <summary>
		/// <para>${Utility_NetworkSetting_FromToOneWayValue_D}</para>
		/// </summary>
		public int? FromToOneWayValue = 1;
		/// <summary>
		/// <para>${Utility_NetworkSetting_ToFromOneWayValue_D}</para>
		/// </summary>
		public int? ToFromOneWayValue = 2;
		/// <summary>
		/// <para>${Utility_NetworkSetting_TwoWayValue_D}</para>
		/// </summary>
		public int? TwoWayValue = 3;
		/// <summary>
		/// <para>${Utility_NetworkSetting_ProhibitValue_D}</para>
		/// </summary>
		public int? ProhibitValue;

		/// <summary>
		/// <para>${Utility_NetworkSetting_InitialNetworkSetting}</para>
		/// </summary>
		public NetworkSetting()
		{
		}

		#region ISerializable 成员
		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("BE", BarrierEdges);
			info.AddValue("BN", BarrierNodes);
			info.AddValue("E", EdgeFilter);
			info.AddValue("EIF", EdgeIDField);
			info.AddValue("FT", FTWeightField);
			info.AddValue("N", NetworkLayerName);
			info.AddValue("NIF", NodeIDField);
			info.AddValue("TF", TFWeightField);

			// Any entry added after these must also be read inside the MemberCount check below,
			// since that count decides whether this group is read at all.
			info.AddValue("FNIF", FromNodeIDField);
			info.AddValue("TNIF", ToNodeIDField);
			info.AddValue("RRF", RoadRuleField);
			// Nullable ints are stored boxed, so a null code such as the default ProhibitValue
			// comes back as null.
			info.AddValue("FTOWV", FromToOneWayValue);
			info.AddValue("TFOWV", ToFromOneWayValue);
			info.AddValue("TWV", TwoWayValue);
			info.AddValue("PV", ProhibitValue);
		}

		private NetworkSetting(SerializationInfo info, StreamingContext context)
		{
			// Arrays come back as whole objects; a null array written above reads back as null.
			this.BarrierEdges = (int[])info.GetValue("BE", typeof(int[]));
			this.BarrierNodes = (int[])info.GetValue("BN", typeof(int[]));
			this.EdgeFilter = info.GetString("E");
			this.EdgeIDField = info.GetString("EIF");
			this.FTWeightField = info.GetString("FT");
			this.NetworkLayerName = info.GetString("N");
			this.NodeIDField = info.GetString("NIF");
			this.TFWeightField = info.GetString("TF");

			// Field initializers run before this constructor body. When the stream holds only the
			// eight base entries, the later fields keep their defaults: FromNodeIDField "SmFNode",
			// ToNodeIDField "SmTNode", codes 1, 2 and 3, and a null RoadRuleField and
			// ProhibitValue. A count above eight reads all seven later keys, so each must then be
			// present.
			int memberCount = info.MemberCount;
			if (memberCount > 8)
			{
				this.FromNodeIDField = info.GetString("FNIF");
				this.ToNodeIDField = info.GetString("TNIF");
				this.RoadRuleField = info.GetString("RRF");
				this.FromToOneWayValue = (int?)info.GetValue("FTOWV", typeof(int?));
				this.ToFromOneWayValue = (int?)info.GetValue("TFOWV", typeof(int?));
				this.TwoWayValue = (int?)info.GetValue("TWV", typeof(int?));
				this.ProhibitValue = (int?)info.GetValue("PV", typeof(int?));
			}
		}

		#endregion ISerializable 成员
	}
}
