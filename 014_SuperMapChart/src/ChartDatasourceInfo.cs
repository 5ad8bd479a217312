using System;
using SuperMap.Data;

namespace SuperMap.Chart
{
	/// <summary>
	///     <para>The ChartDatasourceInfo class contains relevant information of datasource in S63 exchange set or maritime ENC (S-57).
	///     </para>
	/// </summary>
	///     <para>
	///      ChartDatasourceInfo类包含与S57数据交换集或海事ENC(S-57)中的数据源相关的信息。
	/// </para>
	///
	public class ChartDatasourceInfo : IDisposable
	{
		#region 内部属性
		internal unsafe UGC.UGS57DatasourceInfo* ugcHandle
		{
			get { return m_pUGS57DatasourceInfo; }
		}

		#endregion

		#region 构造函数
		/// <overloads>
		///     <para>
		///     The constructor function of the ChartDatasourceInfo class.
		///     </para>
		/// </overloads>
		/// <summary>
		///     <para>
		///     The constructor function of the ChartDatasourceInfo class.
		///     </para>
		/// </summary>
		/// <param name="datasource">
		///     <para>
		///     Datasource object including in the S63 exchange set or S-57 document.
		///     </para>
		/// </param>
		///     <para> 包含在S63数据交换集或S-57文档中的数据源对象。
		///     </para>
		///
		/// <returns>
		///     <para>+
		///     An ChartDatasourceInfo object.
		///     </para>
		/// </returns>
		///     <para>+
		///     一个ChartDatasourceInfo对象
		///     </para>
		///
		public unsafe ChartDatasourceInfo(SuperMap.Data.Datasource datasource)
		{
			if (datasource == null)
			{
				throw new ArgumentNullException("datasource", RS.GetString(RS.HasDisposed));
			}
		

			// The managed datasource is kept alongside the native info so the Datasource getter
			// can return it.
			m_datasource = datasource;
			UGC.UGDataSource* pUGDataSource = (UGC.UGDataSource*)datasource.ugcHandle;
			if (pUGDataSource == null)
			{
				throw new ObjectDisposedException("datasource", RS.GetString(RS.HasDisposed));
			}

			// 56 bytes are allocated raw and constructed in place; the catch returns them if
			// construction throws.
			var aptr = (UGC.UGS57DatasourceInfo*)Module1.@new(56ul);
			try
			{
				m_pUGS57DatasourceInfo = (aptr != null) ? Module1.bjf(aptr, pUGDataSource) : null;
			}
			catch
			{
				Module1.delete((void*)aptr, 56ul);
				throw;
			}
		}

		/// <summary>
		/// Internal form leaves both handles null, so dispose does nothing until a datasource is
		/// assigned.
		/// </summary>
		internal unsafe ChartDatasourceInfo()
		{
			m_pUGS57DatasourceInfo = null;
            m_datasource = null;
		}
		#endregion

		#region 析构函数
		~ChartDatasourceInfo()
        {
            Dispose(false);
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
		///     <para>要释放的资源</para>
		///
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool releaseManagedResources)
		{
			DoDispose();
		}

		private unsafe void DoDispose()
		{
			// The native info is always owned here: it is destroyed and its 56 bytes freed, then
			// cleared so dispose can repeat.
			UGC.UGS57DatasourceInfo* pUGS57DatasourceInfo = m_pUGS57DatasourceInfo;
			if (pUGS57DatasourceInfo != null)
			{
				Module1.bjg(pUGS57DatasourceInfo);
				Module1.delete((void*)pUGS57DatasourceInfo, 56ul);
				m_pUGS57DatasourceInfo = null;
			}
			m_datasource = null;
		}

		#endregion
		#region 属性
		/// <summary>
		///     <para>
		///     Acquire or set the datasource object of the current S-57 document.
		///     </para>
		/// </summary>
		///     <para>
		///     获取或设置当前S-57文档的数据源对象。
		///     </para>
		///
public unsafe SuperMap.Data.Datasource Datasource
		{
			get
			{
				return m_datasource;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value", RS.GetString(RS.HasDisposed));
				}
				
				// The field is assigned before the handle check, so a disposed datasource still
				// replaces the stored reference before the throw.
				m_datasource = value;
				UGC.UGDataSource* pUGDataSource = (UGC.UGDataSource*)value.ugcHandle;
				if (pUGDataSource == null)
				{
					throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
				}

				// Any previous native info is destroyed and freed, then a new one is built for
				// the new datasource and stored in the handle field.
				if (m_pUGS57DatasourceInfo != null)
				{
					Module1.bjg(m_pUGS57DatasourceInfo);
					Module1.delete((void*)m_pUGS57DatasourceInfo, 56ul);
					m_pUGS57DatasourceInfo = null;
				}
				var aptr = (UGC.UGS57DatasourceInfo*)Module1.@new(56ul);
				try
				{
					m_pUGS57DatasourceInfo = (aptr != null) ? Module1.bjf(aptr, pUGDataSource) : null;
				}
				catch
				{
					Module1.delete((void*)aptr, 56ul);
					throw;
				}
			}
		}
		#endregion
		#region 内部变量
		private unsafe UGC.UGS57DatasourceInfo* m_pUGS57DatasourceInfo;
		private SuperMap.Data.Datasource m_datasource;
		#endregion
	}
}
