using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 数据集信息，主要包含数据源名、数据集名。
	/// </summary>
	internal class DatasetInfo
	{
		/// <summary>
		/// 数据源名称。
		/// </summary>
		public string DatasourceName;
		/// <summary>
		/// 数据集名称。
		/// </summary>
		public string DatasetName;

		/// <summary>
		/// 构造函数，初始化一个数据集信息实例。
		/// </summary>
		public DatasetInfo(string datasourceName, string datasetName)
		{
			this.DatasourceName = datasourceName;
			this.DatasetName = datasetName;
		}

		/// <summary>
		/// 重载基类 ToString 方法。返回“数据集@数据源:”完整的数据集名称。
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Inserts "dataset@datasource" into a format resource. For example, DatasetName Roads
			// and DatasourceName World give "Roads@World".
			return string.Format(DataProcessResources.String_Setting_BoundsFormat, this.DatasetName + "@" + this.DatasourceName);
		}
	}
}
