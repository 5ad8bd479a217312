/*
 * Holds query criteria (a datasource name, a string-to-string filter dictionary, a contents
 * string, an entity-count condition and a MapRect) and serializes them under single-letter keys.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// <para>${Utility_MetaDataQueryParam_C#Title}</para>
	/// </summary>
    [Serializable]
    public sealed class MetadataQueryParam : ISerializable
	{
		/// <summary>
		/// <para>${Utility_MetaDataQueryParam_Datasource_D}</para>
		/// </summary>
		public string Datasource;//数据源的名字
		/// <summary>
		/// <para>${Utility_MetaDataQueryParam_Filters_D}</para>
		/// </summary>
		public Dictionary<string,string> Filters;//过滤条件的集合
		/// <summary>
		/// <para>${Utility_MetaDataQueryParam_Contents_D}</para>
		/// </summary>
		public string Contents;//元数据内容的集合
		/// <summary>
		/// <para>${Utility_MetaDataQueryParam_EntityCountCondition_D}</para>
		/// </summary>
		public string EntityCountCondition;//空间对象过滤的集合
		/// <summary>
		/// <para>${Utility_MetaDataQueryParam_Bounds_D}</para>
		/// </summary>
		public MapRect Bounds;//范围的集合

		/// <summary>
		/// <para>${Utility_MetadataQueryParam_InitialMetadataQueryParam}</para>
		/// </summary>
		public MetadataQueryParam()
		{
			// A new instance starts with an empty Filters dictionary and a default MapRect, so
			// callers can add filters and set bounds without null checks; the strings start null.
			this.Filters = new Dictionary<string, string>();
			this.Bounds = new MapRect();
		}

		#region ISerializable 成员

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("D", this.Datasource);
			// The dictionary is stored as one object and rebuilt by its own serialization support.
			// The constructor below must read every key written here, with the same types.
			info.AddValue("F", this.Filters);
			info.AddValue("C", this.Contents);
			info.AddValue("E", this.EntityCountCondition);
			info.AddValue("B", this.Bounds);
		}

		private MetadataQueryParam(SerializationInfo info, StreamingContext context)
		{
			this.Datasource = info.GetString("D");
			this.Filters = (Dictionary<string,string>)info.GetValue("F", typeof(Dictionary<string, string>));
			this.Contents = info.GetString("C");
			this.EntityCountCondition = info.GetString("E");
			this.Bounds = (MapRect)info.GetValue("B", typeof(MapRect));
		}

		#endregion ISerializable 成员
	}
}
