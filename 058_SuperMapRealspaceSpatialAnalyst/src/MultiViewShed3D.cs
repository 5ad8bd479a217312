/*
 * Holds several Viewshed3D analyses alongside a native multi-viewshed pointer. GetViewShed and
 * ViewShedCount both answer from the managed list m_viewSheds, but the count first checks that the
 * native pointer is still set. Dispose(true) hands cleanup to DisposeHandle.
 */
namespace SuperMap.Realspace.SpatialAnalyst
{
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using System.Security;
	using SuperMap.Data;

	/// <summary>
	/// 用来存储并管理单个视域分析。
	/// </summary>
	public partial class MultiViewShed3D : IDisposable
	{
		Scene m_scene;
		private unsafe UGC.UGMultiViewShed3D* m_pUGMultiViewShed3D;
		private List<Viewshed3D> m_viewSheds;

		static SuperMap.Data.License sm_license;

		/// <summary>
		/// 获取单个视域分析对象。
		/// </summary>
		public Viewshed3D GetViewShed(int index)
		{
			// An index equal to or above the list count is refused here before the list is
			// touched.
			if (m_viewSheds.Count <= index)
			{
				// 抛出异常。
				throw new System.ObjectDisposedException("MultiViewShed", RS.GetString(RS.ArgumentOutOfRange));
			}
			return m_viewSheds[index];
		}

		/// <summary>
		/// 获取一共有几个视域分析对象。
		/// </summary>
		public unsafe int ViewShedCount
		{
			get
			{
				if (null == m_pUGMultiViewShed3D)
				{
					// 抛出异常。
					throw new System.ObjectDisposedException("MultiViewShed", RS.GetString(RS.HasDisposed));
				}
				return this.m_viewSheds.Count;
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.DisposeHandle();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			// After explicit disposal, the finalizer is skipped.
			GC.SuppressFinalize(this);
		}
	}
}
