/*
 * Copies turn-table settings between the Utility TurnTableSetting and this form, with null in
 * giving null out. The TRN-prefixed Utility properties map to the unprefixed fields here, for
 * example TRNFromEdgeIDField to fromEdgeIDField. TurnTableName maps to turnTableName.
 * NetworkParams uses both directions for its turnTableSetting field.
 */
using System;

namespace SuperMap.IS.JavaScript
{
	/// <summary>
	/// SerializableAttribute marks the class for .NET runtime serialization of its public fields.
	/// </summary>
	[Serializable]
	public class TurnTableSetting
	{
		public TurnTableSetting()
		{
		}
		
		public static SuperMap.IS.Utility.TurnTableSetting ConvertTo(SuperMap.IS.JavaScript.TurnTableSetting ttsJ)
		{
			if (ttsJ == null)
			{
				return null;
			}
			else
			{
                SuperMap.IS.Utility.TurnTableSetting tts = new SuperMap.IS.Utility.TurnTableSetting();
				tts.TRNFromEdgeIDField = ttsJ.fromEdgeIDField;
				tts.TRNNodeIDField = ttsJ.nodeIDField;
				tts.TRNToEdgeIDField = ttsJ.toEdgeIDField;
				// The weight field name crosses over as it is, and no default is given for it when
				// it is missing.
				tts.TRNWeightField = ttsJ.weightField;
				tts.TurnTableName = ttsJ.turnTableName;
				return tts;
			}
		}
		
		public static SuperMap.IS.JavaScript.TurnTableSetting ConvertFrom(SuperMap.IS.Utility.TurnTableSetting ttsR)
		{
			if (ttsR == null)
			{
				return null;
			}
			else
			{
				SuperMap.IS.JavaScript.TurnTableSetting tts = new SuperMap.IS.JavaScript.TurnTableSetting();
				tts.fromEdgeIDField = ttsR.TRNFromEdgeIDField;
				tts.nodeIDField = ttsR.TRNNodeIDField;
				tts.toEdgeIDField = ttsR.TRNToEdgeIDField;
				tts.weightField = ttsR.TRNWeightField;
				tts.turnTableName = ttsR.TurnTableName;
				return tts;
			}
		}
		
		public string turnTableName;
		
		public string fromEdgeIDField;
		
		public string nodeIDField;
		
		public string toEdgeIDField;
		
		public string weightField;
	}
}
