using System;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 结果数据集复制参数类。
	/// </summary>
	[Serializable]
	public class ResultDatasetCopyParam
	{
		#region 公共字段

		/// <summary>
		/// 复制后是否重建结果数据集的影像金字塔。
		/// </summary>
		public bool BuildPyramid;

		/// <summary>
		/// 数据集的存储类型。
		/// </summary>
		public EncodedType EncodeType;

		/// <summary>
		/// 坐标系统转换类型。
		/// </summary>
		public PJTranslator PJTranslator;

		/// <summary>
		/// 坐标系统转换关系。
		/// </summary>
		public UsePJConvert UsePJConvert;

		/// <summary>
		/// 复制后是否拷贝原属性表的索引。
		/// </summary>
		public bool CopyFieldIndex;

		/// <summary>
		/// 属性索引类型。
		/// </summary>
		public IndexType IndexType;

		/// <summary>
		/// 复制后的字段是否保持原来属性表字段的 ID 号。
		/// </summary>
		public bool KeepSmID;
		/// <summary>
		/// Carries no summary. Like the other fields, it is serialized by the default field-based
		/// mechanism, because this class does not implement ISerializable.
		/// </summary>
		public bool IsVector;
		#endregion
	}
}
