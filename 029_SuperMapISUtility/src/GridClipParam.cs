/*
 * Holds a dataset name, a clipping Geometry, an integer background value, a result dataset name
 * and two flags, and writes them to and reads them back from a SerializationInfo under fixed short
 * keys.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// <para>${Utility_GridClipParam_C#Title}</para>
	/// </summary>
	[Serializable]
    public class GridClipParam :ISerializable
	{
		/// <summary>
		/// <para>${Utility_GridClipParam_Dataset_D}</para>
		/// </summary>
		public string Dataset;//要裁剪的数据集名称
		/// <summary>
		/// <para>${Utility_GridClipParam_ClipRegion_D}</para>
		/// </summary>
		/// <see cref="Geometry"/>
		public Geometry ClipRegion;//要裁剪的面
		/// <summary>
		/// <para>${Utility_GridClipParam_BackValue_D}</para>
		/// </summary>
		public int BackValue;//指定的背景值
		/// <summary>
		/// <para>${Utility_GridClipParam_ResultDataset_D}</para>
		/// </summary>
		public string ResultDataset;//结果数据集名称

		/// <summary>
		/// <para>${Utility_GridClipParam_OverwriteIfExists_D}</para>
		/// </summary>
		public bool OverwriteIfExists;//当结果数据集已存在时，对其执行覆盖操作

		/// <summary>
		/// <para>${Utility_GridClipParam_ClipInRegion_D}</para>
		/// </summary>
		public bool ClipInRegion;

		/// <summary>
		/// <para>${Utility_GridClipParam_initialGridClipParam}</para>
		/// </summary>
		public GridClipParam()
		{
			// ClipInRegion is the only field given a non-default start value. A new instance has
			// it true, OverwriteIfExists false, BackValue 0, and the two strings and ClipRegion
			// null.
			this.ClipInRegion = true;
		}

		#region ISerializable 成员
		[SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Each key written here is read back by the private constructor below, so the two
			// lists must stay in step. The Geometry is stored as one object, so its own
			// serialization support decides how it is written.
			info.AddValue("D", this.Dataset);
			info.AddValue("C", this.ClipRegion);
			info.AddValue("B", this.BackValue);
			info.AddValue("R", this.ResultDataset);
			info.AddValue("OIE", this.OverwriteIfExists);
			info.AddValue("CIR", this.ClipInRegion);
		}

		private GridClipParam(SerializationInfo info, StreamingContext context)
		{
			this.Dataset = info.GetString("D");
			this.ClipRegion = (Geometry)info.GetValue("C", typeof(Geometry));
			this.BackValue = info.GetInt32("B");
			this.ResultDataset = info.GetString("R");
			this.OverwriteIfExists = info.GetBoolean("OIE");
			this.ClipInRegion = info.GetBoolean("CIR");
		}

		#endregion ISerializable 成员
	}
}
