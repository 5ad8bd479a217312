using System.Runtime;

namespace SuperMap.Chart
{
	/// <summary> 海图数据集组 </summary> 
	public enum ChartDatasetGroupType
	{
		/// <summary> 未知类型 </summary>
		Unknown = 0,
		/// <summary> s57数据集组，用于保存只能用于只读的海图数据集 </summary> 
		S57DatasetGroup = 1,
		/// <summary> 编辑数据集组 </summary> 
		S57EditDatasetGroup = 2
	}

	/// <summary> S57海图数据集类型 </summary>
	public enum S57DatasetType
	{
		/// <summary>
		/// NONE is 0, so it is the default value of an uninitialised field of this type.
		/// </summary>
		NONE = 0,
		S57FEATURE = 1,
		S57DSID = 2,
		S57VI = 3,
		S57VC = 4,
		S57VE = 5,
		S57FVE = 6,
		S57FVP = 7,
		S57RS = 8
	}

	/// <summary>
	/// The values start at 1 with no zero member, so default(S57IntendedUsage) is 0 and matches
	/// none of the named values.
	/// </summary>
	public enum S57IntendedUsage
	{
		OverView = 1,
		General = 2,
		Coastal = 3,
		Approach = 4,
		Harbour = 5,
		Berthing = 6
	}

	/// <summary> 详尽的词法级别 </summary>
	public enum S57LexicalLevel
	{
		/// <summary> Level0 的词法例如符合 IHO S57 的格式规范 </summary>
		Level0 = 0,
		/// <summary> Level0 及 Level1 的词法例如符合 IHO S57 的 Appendix B ，节 1.1  </summary>
		Level1 = 1,
		/// <summary> Level0 及 Level2 的词法例如符合 IHO S57 的 Appendix B ，节 1.1  </summary>
		Level2 = 2
	}

	/// <summary> S57的SG3D记录的MASK掩码 </summary>
	public enum S57MaskingIndicator
	{
		/// <summary> 该要素不显示 </summary>
		Mask = 1,
		/// <summary> 该要素显示，若为孤立要素，则该体积在视线中，可能会遮挡住其他要素 </summary>
		Show = 2,
		/// <summary> 无掩码控制标志 </summary>
		None = 255
	}

}
