namespace SuperMap.Desktop {
	using System;
	using SuperMap.Data;

	/// <summary>
	/// DatasetVector 的 FieldInfo 扩展类
	/// </summary>
	internal class FieldInfoEx {
		/// <summary>
		/// 数据集
		/// </summary>
		public DatasetVector Dataset { get; private set; }

		/// <summary>
		/// 字段信息
		/// </summary>
		public FieldInfo FieldInfo { get; private set; }

		/// <summary>
		/// 字段类型
		/// </summary>
		public FieldType Type {
			// Unlike Name and Caption, this throws when FieldInfo is null.
			get {
				return FieldInfo.Type;
			}
		}

		/// <summary>
		/// 字段名称
		/// </summary>
		public string Name {
			get {
				if (FieldInfo != null) {
					return FieldInfo.Name;
				}
				return String.Empty;
			}
		}

		/// <summary>
		/// 字段全名
		/// </summary>
		public string FullName { 
			get; 
			set; 
		}

		/// <summary>
		/// 字段标题
		/// </summary>
		public string Caption {
			get {
				if (FieldInfo != null) {
					return FieldInfo.Caption;
				}
				return String.Empty;
			}
			set {
				// With no FieldInfo the caption is dropped silently, and the getter keeps
				// returning an empty string.
				if (FieldInfo != null) {
					FieldInfo.Caption = value;
				}
			}
		}

		/// <summary>
		/// 字段全标题
		/// </summary>
		public string FullCaption {
			get;
			set;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="datasetVector"></param>
		/// <param name="fieldInfo"></param>
		public FieldInfoEx(DatasetVector datasetVector, FieldInfo fieldInfo) {
			Dataset = datasetVector;
			FieldInfo = fieldInfo;

			// With a null dataset or field, FullName and FullCaption stay null rather than empty.
			if (Dataset != null && FieldInfo != null) {
				// The prefix uses the dataset Name but depends on TableName being non-empty. For
				// example, dataset "Roads" with field "Width" gives "Roads.Width".
				string preName = string.IsNullOrEmpty(Dataset.TableName) ? "" : Dataset.Name + ".";
				FullName = preName + FieldInfo.Name;
				FullCaption = preName + FieldInfo.Caption;
			}
		}
	}
}
