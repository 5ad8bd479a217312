namespace SuperMap.Realspace.ThreeDDesigner
{
	using System;
	using SuperMap.Data;
	using UGC;
    using System.Runtime.InteropServices;

    /// <summary>
	/// 裁剪参数类。
	/// </summary>
	public class CullParameter : IDisposable
	{
		/// <summary>
		/// Owned native parameter block; it is freed only through Dispose(true).
		/// </summary>
		private unsafe UGCullOperationParam* m_pParam;

		/// <summary>
		/// 获取底层裁剪参数对象的指针。
		/// </summary>
		internal unsafe void* ugcHandle
		{
			get { return this.m_pParam; }
		}

		/// <summary>
		/// 释放 Cull 参数所占用的资源。
		/// </summary>
		private unsafe void Destroy()
		{
			// Only an explicit Dispose frees the native block; without it the block is never
			// released. The pointer is then nulled.
			Module1.delete((UGCullOperationParam*)this.m_pParam);
			this.m_pParam = null;
		}

		/// <param name="disposing">如果为 true, 由用户的显示释放，释放资源。</param>
		/// <remarks>
		/// 这个接口实现的更完全的释放资源，将释放系统分配的资源。释放资源也会再次调用
		/// 优化过的 Dispose 方法。
		/// </remarks>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.Destroy();
			}
		}

		/// <summary>
		/// 释放占用的资源。客户端在确定完全不再使用对象的情况下，应该调用该方法释放资源。
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
		    GC.SuppressFinalize(this);
		}
	}
}
