/*
 * Holds datasource and dataset names, a sheet index and two file names, with a field-by-field copy
 * constructor and serialization under fixed keys.
 */
using System;
using System.Runtime.Serialization;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// <para>${Utility_MetadataParam_C#Title}</para>
	/// </summary>
    [Serializable]
    public class MetadataParam:ISerializable
	{
		/// <summary>
		/// <para>${Utility_MetadataParam_Datasource_D}</para>
		/// </summary>
		public string Datasource;//数据源的名字
		/// <summary>
		/// <para>${Utility_MetadataParam_Dataset_D}</para>
		/// </summary>
		public string Dataset;//数据集的名称
		/// <summary>
		/// <para>${Utility_MetadataParam_SheetIndex_D}</para>
		/// </summary>
		public int SheetIndex;//断面的索引号
		/// <summary>
		/// <para>${Utility_MetadataParam_MappingFile_D}</para>
		/// </summary>
		public string MappingFile;//映射文件的名字
		/// <summary>
		/// <para>${Utility_MetadataParam_TemplateFile_D}</para>
		/// </summary>
		public string TemplateFile;//模板文件的名字


		/// <summary>
		/// <para>${Utility_MetadataParam_InitialMetadataParam}</para>
		/// </summary>
		public MetadataParam()
		{
		}

		/// <summary>
		/// <para>${Utility_MetadataParam_InitialMetadataParam_M_MetadataParam}</para>
		/// </summary>
		/// <param name="param">${Utility_MetadataParam_InitialMetadataParam_param_P}</param>
		public MetadataParam(MetadataParam param)
		{
			// param must be non-null. All five fields are strings or an int, so the copy shares
			// nothing mutable with the source. Metadata's copy constructor relies on this to
			// duplicate its Param.
			this.Dataset = param.Dataset;
			this.Datasource = param.Datasource;
			this.MappingFile = param.MappingFile;
			this.TemplateFile = param.TemplateFile;
			this.SheetIndex = param.SheetIndex;
		}

		#region ISerializable 成员

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("DSC", this.Datasource);
			info.AddValue("DST", this.Dataset);
			info.AddValue("M", this.MappingFile);
			info.AddValue("TF", this.TemplateFile);
			// SheetIndex is stored as an int and read back with GetInt32; changing its type on one
			// side would make the read below fail.
			info.AddValue("SI", SheetIndex);
		}

		private MetadataParam(SerializationInfo info, StreamingContext context)
		{
			// Each key written above is required here; a stream missing one makes the matching Get
			// call throw.
			this.Datasource = info.GetString("DSC");
			this.Dataset = info.GetString("DST");
			this.MappingFile = info.GetString("M");
			this.TemplateFile = info.GetString("TF");
			this.SheetIndex = info.GetInt32("SI");
		}

		#endregion ISerializable 成员
	}
}
