using System;
using System.Text;
using System.Runtime.InteropServices;
using SuperMap.Data;

namespace SuperMap.Chart
{
	/// <summary>
	///     <para>The S57DatasetGroupExtInfo class contains relevant information of chart dataset group.
	///     </para>
	/// </summary>
	///     <para>
	///      S57DatasetGroupExtInfo类包含与海图数据集组相关的信息。
	/// </para>
	///
	public partial class S57DatasetGroupExtInfo : IDisposable
	{
		#region 内部变量
		/// <summary>
		/// Native group extension owned by this wrapper; 1296 bytes, built in place and freed in
		/// DoDispose.
		/// </summary>
		private unsafe UGC.UGS57DatasetGroupExt* m_pUGS57GroupExt;
		private SuperMap.Data.DatasetGroup m_datasetGroup;
		private SuperMap.Data.Datasource m_datasource;
		#endregion

		#region 内部属性
		internal unsafe UGC.UGS57DatasetGroupExt* ugcHandle
		{
			get { return m_pUGS57GroupExt; }
		}
		#endregion

		#region 构造函数
		/// <overloads>
		///     <para>
		///     The constructor function of the S57DatasetGroupExtInfo class.
		///     </para>
		/// </overloads>
		/// <summary>
		///     <para>
		///     The constructor function of the S57DatasetGroupExtInfo class.
		///     </para>
		/// </summary>
		/// <param name="datasetGroup">
		///     <para>
		///     Chart dataset group object.
		///     </para>
		/// </param>
		///     <para> S57海图数据集组对象
		///     </para>
		///
		/// <returns>
		///     <para>+
		///     An S57DatasetGroupExtInfo object.
		///     </para>
		/// </returns>
		///     <para>+
		///     一个S57DatasetGroupExtInfo对象
		///     </para>
		///
		public unsafe S57DatasetGroupExtInfo(SuperMap.Data.DatasetGroup datasetGroup)
		{
			if (datasetGroup == null)
			{
				throw new ObjectDisposedException("S57DatasetGroupExtInfo", RS.GetString(RS.HasDisposed));
			}
			m_datasetGroup = datasetGroup;
			// The group's datasource is held alongside the group itself.
			m_datasource = datasetGroup.Datasource;

			UGC.UGDatasetGroup* pDatasetGroup = (UGC.UGDatasetGroup*)datasetGroup.ugcHandle;
			// Allocation is raw then constructed in place, and the catch frees the block if
			// construction throws.
			var aptr = (UGC.UGS57DatasetGroupExt*)Module1.@new(1296ul);
			try
			{
				m_pUGS57GroupExt = (aptr != null) ? Module1.bqa(aptr, pDatasetGroup) : null;
			}
			catch
			{
				Module1.delete((void*)aptr, 1296ul);
				throw;
			}
		}

		/// <summary>
		/// Internal empty form; the native object is created on the first DatasetGroup assignment.
		/// </summary>
		internal unsafe S57DatasetGroupExtInfo()
		{
			m_pUGS57GroupExt = null;
            m_datasetGroup = null;
            m_datasource = null;
		}
		#endregion

		#region 析构函数
		~S57DatasetGroupExtInfo()
		{
			Dispose(false);
		}
		#endregion

		#region 内部函数
		private unsafe void DoDispose()
		{
			UGC.UGS57DatasetGroupExt* pUGS57GroupExt = m_pUGS57GroupExt;
			if (pUGS57GroupExt != null)
			{
				// Destroy, free and clear in that order so disposing twice does nothing.
				Module1.bqb(pUGS57GroupExt);
				Module1.delete((void*)pUGS57GroupExt, 1296ul);
				m_pUGS57GroupExt = null;
			}
            m_datasetGroup = null;
            m_datasource = null;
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
		#region 属性

		/// <summary>
		///     <para>
		///     Acquire or set the chart dataset group.
		///     </para>
		/// </summary>
		///     <para>
		///     获取或设置海图数据集组。
		///     </para>
		///
		public unsafe SuperMap.Data.DatasetGroup DatasetGroup
		{
			get
			{
				return m_datasetGroup;
			}
			set
			{
				if (value == null)
				{
					throw new ObjectDisposedException("S57DatasetGroupExtInfo", RS.GetString(RS.HasDisposed));
				}
				m_datasetGroup = value;
				m_datasource = value.Datasource;

				UGC.UGDatasetGroup* pDatasetGroup = (UGC.UGDatasetGroup*)value.ugcHandle;

				// An existing native object is cleared and rebound in place, so repeated
				// assignment does not allocate.
				UGC.UGS57DatasetGroupExt* pUGS57GroupExt = m_pUGS57GroupExt;
				if (pUGS57GroupExt != null)
				{
					Module1.bqd(pUGS57GroupExt);
					Module1.bqc(m_pUGS57GroupExt, pDatasetGroup);
				}
				else
				{
					// First assignment on an empty wrapper allocates the native object, as the
					// constructor does.
					var aptr = (UGC.UGS57DatasetGroupExt*)Module1.@new(1296ul);
					try
					{
						m_pUGS57GroupExt = (aptr != null) ? Module1.bqa(aptr, pDatasetGroup) : null;
					}
					catch
					{
						Module1.delete((void*)aptr, 1296ul);
						throw;
					}
				}
			}
		}
		#endregion
		#region 公开函数
		/// <overloads>
		///     <para>
		///     Update the chart dataset group.
		///     </para>
		/// </overloads>
		/// <summary>
		///     <para>
		///     Update the chart dataset group.
		///     </para>
		/// </summary>
		/// <returns>
		///     <para>+
		///     Returned true if successful.
		///     </para>
		/// </returns>
		///     <para>+
		///     更新成功返回true。
		///     </para>
		///
[return: MarshalAs(UnmanagedType.U1)]public unsafe bool Update()
		{
			UGC.UGS57DatasetGroupExt* pUGS57GroupExt = m_pUGS57GroupExt;
			if (pUGS57GroupExt == null)
			{
				throw new ObjectDisposedException("S57DatasetGroupExtInfo", RS.GetString(RS.HasDisposed));
			}
			// The native result is nonzero on success; it is mapped to a bool and marshalled as
			// one byte.
			return Module1.bqe(pUGS57GroupExt) != 0;
		}

		/// <summary>
		///     <para>Determine whether dataset group is chart produced by stand number of chart library is the same with the current opened stand number of chart library.
		///     </para>
		/// </summary>
		///     <para>
		///     判断数据集组是否是生产海图的标库号与当前打开的海图库标库号相同的海图数据集组。
		///     </para>
		///
		/// <returns>
		///     <para>+
		///     Returned true successfully.
		///     </para>
		/// </returns>
		///     <para>+
		///     成功返回true。
		///     </para>
		///
[return: MarshalAs(UnmanagedType.U1)]public unsafe bool IsChartDatasetGroup()
		{
			UGC.UGS57DatasetGroupExt* pUGS57GroupExt = m_pUGS57GroupExt;
			if (pUGS57GroupExt == null)
			{
				throw new ObjectDisposedException("S57DatasetGroupExtInfo", RS.GetString(RS.HasDisposed));
			}
			return Module1.bqf(pUGS57GroupExt) != 0;
		}

		/// <summary>
		///     <para>
		///     Acquire or set the current scale of chart dataset group.
		///     </para>
		/// </summary>
		///     <para>
		///     获取或设置当前海图数据集组的比例尺。
		///     </para>
		///
public unsafe long ChartScale
		{
			get
			{
				UGC.UGS57DatasetGroupExt* pUGS57GroupExt = m_pUGS57GroupExt;
				if (pUGS57GroupExt == null)
				{
					throw new ObjectDisposedException("S57DatasetGroupExtInfo", RS.GetString(RS.HasDisposed));
				}
				return Module1.bqi(pUGS57GroupExt);
			}
			set
			{
				UGC.UGS57DatasetGroupExt* pUGS57GroupExt = m_pUGS57GroupExt;
				if (pUGS57GroupExt == null)
				{
					throw new ObjectDisposedException("S57DatasetGroupExtInfo", RS.GetString(RS.HasDisposed));
				}
				Module1.bqj(pUGS57GroupExt, value);
			}
		}

		/// <summary>
		///     <para>
		///     Set the projection information of chart dataset group.
		///     </para>
		/// </summary>
		///     <para>
		///     设置海图数据集组的投影信息。
		///     </para>
		///
/// <value>
		///     <para>projection information
		///     </para>
		/// </value>
		///     <para>投影信息
		///     </para>
		///
public unsafe SuperMap.Data.PrjCoordSys PrjCoordSys
		{
			set
			{
				UGC.UGS57DatasetGroupExt* pUGS57GroupExt = m_pUGS57GroupExt;
				if (pUGS57GroupExt == null)
				{
					throw new ObjectDisposedException("S57DatasetGroupExtInfo", RS.GetString(RS.HasDisposed));
				}
				// A null projection throws ObjectDisposedException rather than
				// ArgumentNullException.
				if (value == null)
				{
					throw new ObjectDisposedException("S57DatasetGroupExtInfo", RS.GetString(RS.HasDisposed));
				}

				UGC.UGPrjCoordSys* pPrjCoordSys = (UGC.UGPrjCoordSys*)value.ugcHandle;
				if (pPrjCoordSys == null)
				{
					throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
				}
				Module1.brc(pUGS57GroupExt, pPrjCoordSys);
			}
		}
		#endregion
		#region 内部函数
		/// <summary>
		///     <para>
		///     Delete feature with certain code and geometry in chart dataset group.
		///     </para>
		/// </summary>
		///     <para>
		///     删除海图数据集组中具有指定编码和几何类型的地物。
		///     </para>
		///
		/// <param name="code">
		///     <para>
		///     Feature code
		///     </para>
		/// </param>
		///     <para>地物编码
		///     </para>
		///
		/// <param name="eType">
		///     <para>
		///     Geometry
		///     </para>
		/// </param>
		///     <para>几何类型</para>
		///
public unsafe void DeleteFeature(int code, SuperMap.Data.DatasetType eType)
		{
			// No handle check here, unlike the other members; the managed type is converted to its
			// native form before the call.
			Module1.bre(m_pUGS57GroupExt, code, SuperMap.Data.DatasetTypeConvertor.ToUGDatasetType(eType, false));
		}   
		#endregion
	}
}
