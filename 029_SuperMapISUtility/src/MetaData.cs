/*
 * Pairs a content string with a MetadataParam and serializes both under keys "C" and "P". The copy
 * constructor gives the new object its own MetadataParam.
 */
using System;
using System.Runtime.Serialization;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// <para>${Utility_MetaData_C#Title}</para>
	/// <para>${Utility_MetaData_C#Description}</para>
	/// </summary>
    [Serializable]
    public class Metadata : ISerializable
	{
		/// <summary>
		/// <para>${Utility_MetaData_Contents_D}</para>
		/// </summary>
		public string Contents;//元数据的内容
		/// <summary>
		/// <para>${Utility_MetaData_Param_D}</para>
		/// </summary>
		public MetadataParam Param;//元数据的基本信息：数据源名字，数据集的名字，断面索引号,映射文件,模板文件

		/// <summary>
		/// <para>${Utility_MetaData_InitialMetadata}</para>
		/// </summary>
		/// <overloads>${Utility_MetaData_InitialMetadata}</overloads>
		public Metadata()
		{
			this.Param = new MetadataParam();
		}

		/// <summary>
		/// <para>${Utility_MetaData_InitialMetadata_M_MetaData}</para>
		/// </summary>
		/// <param name="data">${Utility_MetaData_InitialMetadata_mapParam_P}</param>
		public Metadata(Metadata data)
		{
			// data must be non-null. Contents is shared, since strings are immutable. A null Param
			// in the source stays null here, unlike the parameterless constructor, which always
			// allocates one.
			this.Contents = data.Contents;
			if (data.Param != null)
			{
				this.Param = new MetadataParam(data.Param);
			}
		}

		#region ISerializable 成员

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("C", this.Contents);
			info.AddValue("P", this.Param);
		}

		private Metadata(SerializationInfo info, StreamingContext context)
		{
			// Param is read back as one whole object, so MetadataParam's own deserialization
			// constructor rebuilds it.
			this.Contents = info.GetString("C");
			this.Param = (MetadataParam)info.GetValue("P", typeof(MetadataParam));
		}

		#endregion ISerializable 成员
	}
}
