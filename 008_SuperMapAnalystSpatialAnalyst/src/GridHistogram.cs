/*
 * Wraps a native grid histogram pointer and exposes its group count through that pointer, treating
 * a null pointer as a disposed instance. Disposal, whether through Dispose() or the finalizer,
 * ends in the same ayrd call, and Dispose() also suppresses finalization afterwards.
 */
using System;
using System.Text;
using SuperMap.Data.SuperMapUGC;
using System.Runtime.ExceptionServices;
using SuperMap.Data;
using GeoCore;
namespace SuperMap.Analyst.SpatialAnalyst
{
	/// <summary>
	/// 栅格直方图。该类用于描述栅格直方图数据，提供基本的直方图操作方法。
    /// 获取GridHistogram的一般方式是调用GridData.GetHistogram()。
	/// </summary>
	public partial class GridHistogram : IDisposable
	{
		/// <summary>
		/// Internal, so only this assembly can wrap a pointer; the wrapper takes the pointer as
		/// given, with no null check.
		/// </summary>
		internal unsafe GridHistogram(GeoCore.UGGridHistogram* ugcHandle)
		{
			m_pHistogram = ugcHandle;
		}
		/// <summary>
		/// 释放系统非托管资源。
		/// </summary>
		~GridHistogram()
		{
			Dispose(false);
		}
		/// <summary>
		/// 该栅格直方图的分段数，该属性应为大于 0 的整数。
		/// <para>
		/// 设置范围不能超过受栅格数据像元类型限制的值域。
		/// 这是因为直方图的分段数受栅格数据的像元类型得约束。
		/// 例如，栅格数据的像元类型是 INT 类型的， 那么最大分段数不能超过 2的16 次方。
		/// 
		/// </para>
		/// </summary>
		public unsafe int GroupCount
		{
			get
			{
				if (this.m_pHistogram == null)
				{
					throw new ObjectDisposedException("GridHistogram", Data.RS.GetString(Data.RS.HasDisposed));
				}
				return Module1.awad(m_pHistogram);
			}
			set
			{
				if (this.m_pHistogram == null)
				{
					throw new ObjectDisposedException("GridHistogram", Data.RS.GetString(Data.RS.HasDisposed));
				}
				// Zero and negatives are rejected before the native call. For example, 0 throws
				// ArgumentException and the native count keeps its old value.
				if (value <= 0)
				{
					throw new ArgumentException("GroupCount", Data.RS.GetString(Data.RS.MustGreaterThanZero));
				}
				Module1.awae(m_pHistogram ,value);
			}
		}
		/// <summary>
		/// 释放当前实例占用的资源。
		/// </summary>
		/// <param name="disposing">是否由 Dispose 方法调用。</param>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			// Both branches make the same call, so explicit disposal and finalization release the
			// same way.
			if (disposing)
			{
				this.ayrd();
				return;
			}
			this.ayrd();
		}
		/// <summary>
		/// 关闭当前实例，释放非托管内存空间。调用该方法之后，该实例将无效。
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			// Tells the runtime not to finalize this object, since the release already ran.
			GC.SuppressFinalize(this);
		}

		private unsafe GeoCore.UGGridHistogram* m_pHistogram;
	}
}
