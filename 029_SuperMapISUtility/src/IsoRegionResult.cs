/*
 * Returns the outcome of iso-region generation in one of two forms: an array of Entity results, or
 * the name of a result dataset. Each constructor pair fills one form and leaves the other null. A
 * success flag and a message accompany both forms. Custom serialization stores all four fields
 * under short keys that the private constructor reads back.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 从栅格数据集产生等值区域结果类。
	/// </summary>
	[Serializable]
	public class IsoRegionResult : ISerializable
	{
		#region 构造函数
		/// <summary>
		/// 从栅格数据集产生等值区域结果类构造函数（返回等值面数组）
		/// </summary>
		public IsoRegionResult(bool succeed, Entity[] isoRegions, string message)
		{
			// ResultDataset stays null here because the regions are returned in memory.
			this.Succeed = succeed;
			this.IsoRegions = isoRegions;
			this.Message = message;
		}
		
        /// <summary>
        /// 等值面的数组用此构造函数
        /// </summary>
        /// <param name="succeed">是否成功。</param>
        /// <param name="isoRegions">等值面的结果对象数组。</param>
		public IsoRegionResult(bool succeed, Entity[] isoRegions)
			:this(succeed, isoRegions, string.Empty)
		{
		}
        
        /// <summary>
        /// isoRegion保存到结果数据集
        /// </summary>
        /// <param name="succeed">是否成功。</param>
        /// <param name="resultDataset">结果数据集的名称。</param>
        /// <param name="message">相关信息。</param>
		public IsoRegionResult(bool succeed, string resultDataset, string message)
		{
			// IsoRegions stays null here because the results were written to the named dataset.
			this.Succeed = succeed;
			this.ResultDataset = resultDataset;
			this.Message = message;
		}

        /// <summary>
        /// isoRegion保存到结果数据集
        /// </summary>
        /// <param name="succeed">是否成功。</param>
        /// <param name="resultDataset">结果数据集的名称。</param>
		public IsoRegionResult(bool succeed, string resultDataset)
		{
			// Unlike the two-argument Entity constructor, which passes string.Empty, this one
			// leaves Message null.
			this.Succeed = succeed;
			this.ResultDataset = resultDataset;
		}

		private IsoRegionResult()
		{
			
		}
		#endregion
	
		#region ISerializable 成员
		[SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Keys "M", "R", "S" and "IR" must stay the same as those read in the deserialization
			// constructor.
			info.AddValue("M", Message);
			info.AddValue("R", ResultDataset);
			info.AddValue("S", this.Succeed);
			info.AddValue("IR", this.IsoRegions);
		}

		private IsoRegionResult(SerializationInfo info, StreamingContext context)
		{
			Message = info.GetString("M");
			ResultDataset = info.GetString("R");
			Succeed = info.GetBoolean("S");
			IsoRegions = (Entity[])info.GetValue("IR",typeof(Entity[]));
		}
		#endregion
		#region 公共字段
		/// <summary>
		/// 从栅格数据集产生等值区域是否成功。
		/// </summary>
		public bool Succeed;

		/// <summary>
		/// 从栅格数据集产生等值区域的结果对象数组，如果将结果保存为数据集，该数组为空。
		/// </summary>
		public Entity[] IsoRegions;

		/// <summary>
		/// 从栅格数据集产生等值区域的结果数据集的名称，如果没有选择将结果保存至数据集，该值为空。
		/// </summary>
		public string ResultDataset;
		
		/// <summary>
		/// 从栅格数据集产生等值区域的相关信息。
		/// </summary>
		public string Message;
		#endregion
	}
}
