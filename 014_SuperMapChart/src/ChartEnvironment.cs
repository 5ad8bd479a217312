using System;

namespace SuperMap.Chart
{
    /// <summary>
    ///     <para>
    ///     The ChartEnvironment class contains geographic environment of chart processing.
    ///     </para>
    /// </summary>
    ///     <para>
    /// ChartEnvironment类用来表征海图处理时的地理环境。
    ///     </para>
    ///
	public class ChartEnvironment : IDisposable
	{
		#region 内部属性
		/// <summary>
		/// Handle to the native chart environment, owned by this wrapper and null after dispose.
		/// </summary>
		internal unsafe UGC.UGChartEnvironment* ugcHandle
		{
			get { return m_pChartEnvt; }
		}
		#endregion

		#region 构造函数
		/// <summary>
		///     <para>
		///     Initialize a ChartEnvironment object
		///     </para>
		/// </summary>
		/// <returns>
		///     <para>+
		///     No return value
		///     </para>
		/// </returns>
		///     <para>初始化ChartEnvironment类的实例。
		///     </para>
		///
		public unsafe ChartEnvironment()
		{
			// Raw 24-byte block constructed in place; the size must match the one passed to delete
			// in DoDispose.
			var aptr = (UGC.UGChartEnvironment*)Module1.@new(24ul);
			try
			{
				m_pChartEnvt = (aptr != null) ? Module1.bjl(aptr) : null;
			}
			catch
			{
				Module1.delete((void*)aptr, 24ul);
				throw;
			}
		}
		#endregion

		#region 析构函数
		~ChartEnvironment()
		{
			Dispose(false);
		}
		#endregion

		#region 内部函数
		private unsafe void DoDispose()
		{
			UGC.UGChartEnvironment* pChartEnvt = m_pChartEnvt;
			if (pChartEnvt != null)
			{
				// Destroys the native environment, then frees its storage and clears the handle so
				// a repeat call does nothing.
				Module1.bjm(pChartEnvt);
				Module1.delete((void*)pChartEnvt, 24ul);
				m_pChartEnvt = null;
			}
		}
		#endregion

		#region 实现IDisposable接口
		/// <summary>
		///     <para>
		///     Free all the occupied resources.
		///     </para>
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		///     <para>
		///     Free all the occupied resources.
		///     </para>
		/// </summary>
		/// <param name="releaseManagedResources">
		///     <para>
		///     True to free all the resources in managed code and the resources required in unmanaged code.<br/>
		///     False only to free the resources required in unmanaged code.
		///     </para>
		/// </param>
		///     <para>要释放的资源
		///     </para>
		///
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool releaseManagedResources)
		{
			DoDispose();
		}
		#endregion

		#region 内部变量
		private unsafe UGC.UGChartEnvironment* m_pChartEnvt;

		#endregion
	}
}
