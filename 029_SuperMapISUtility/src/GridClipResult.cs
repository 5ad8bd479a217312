/*
 * Carries a success flag, a result dataset name and a message, and serializes those three values
 * under fixed short keys.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// <para>${Utility_GridClipResult_C#Title}</para>
	/// </summary>
	[Serializable]
    public class GridClipResult : ISerializable
	{
		/// <summary>
		/// <para>${Utility_GridClipResult_Succeed_D}</para>
		/// </summary>
		public bool Succeed;
		/// <summary>
		/// <para>${Utility_GridClipResult_ResultDataset_D}</para>
		/// </summary>
		public string ResultDataset;

		/// <summary>
		/// <para>${Utility_GridClipResult_Message_D}</para>
		/// </summary>
		public string Message;

		/// <summary>
		/// <para>${Utility_GridClipResult_M_GridClipResult}</para>
		/// </summary>
		/// <param name="succeed">${Utility_GridClipResult_Succeed_P}</param>
		/// <param name="resultDataset">${Utility_GridClipResult_ResultDataset_P}</param>
		/// <param name="message">${Utility_GridClipResult_Message_P}</param>
		public GridClipResult(bool succeed, string resultDataset, string message)
		{
			Succeed = succeed;
			ResultDataset = resultDataset;
			Message = message;
		}

		/// <summary>
		/// <para>${Utility_GridClipResult_M_GridClipResult}</para>
		/// </summary>
		/// <param name="succeed">${Utility_GridClipResult_Succeed_P}</param>
		/// <param name="resultDataset">${Utility_GridClipResult_ResultDataset_P}</param>
		public GridClipResult(bool succeed, string resultDataset)
		{
			// This overload leaves Message null. Serialization still writes that null under "M",
			// and GetString hands it back as null.
			Succeed = succeed;
			ResultDataset = resultDataset;
		}

		/// <summary>
		/// The parameterless constructor is private, so outside code must give at least the success
		/// flag and the dataset name.
		/// </summary>
		private GridClipResult()
		{ }

		#region ISerializable 成员
		[SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Keys "S", "R" and "M" must match the deserialization constructor below, which reads
			// all three and fails if any is missing.
			info.AddValue("S", this.Succeed);
			info.AddValue("R", this.ResultDataset);
			info.AddValue("M", this.Message);
		}

		private GridClipResult(SerializationInfo info, StreamingContext context)
		{
			this.Succeed = info.GetBoolean("S");
			this.ResultDataset = info.GetString("R");
			this.Message = info.GetString("M");
		}

		#endregion ISerializable 成员
	}
}
