using System;
using SuperMap.Data;

namespace SuperMap.Chart
{
	/// <summary>
	///     <para>
	///     The S57CellInformation class contains basic limited information in S-57 document from certain ENC, and you can modify or get these information.
	///     </para>
	/// </summary>
	///     <para>
	///      S57CellInformation类封装了S-57文档中，一个标准ENC单元基本的有限信息，您可通过该类修改或获取当前地理环境设置下的这些信息。
	/// </para>
	///
	public partial class S57CellInformation : IDisposable
	{

		#region 内部变量
		/// <summary>
		/// Native cell-info object this wrapper points at; null once disposed, and every accessor
		/// checks it to throw ObjectDisposedException.
		/// </summary>
		private unsafe UGC.UGS57CellInfo* m_pS57CellInfo;
		/// <summary>
		/// True only when this wrapper allocated the native object and so must destroy and free it
		/// on dispose.
		/// </summary>
		private bool m_bAutoRelease;
		#endregion

		#region 内部属性
		internal unsafe UGC.UGS57CellInfo* ugcHandle
		{
			get { return m_pS57CellInfo; }
		}

		#endregion

		#region 构造函数

		/// <summary>
		///     <para>
		///     Initial the instance of S57CellInformation class.<br/>Note: When this constructor function is called, the value of all data field is automatically empty, you must immediately call the function in S57DatasourceInfo class for acquiring the corresponding information; or you can manually set each data field in the S57CellInformation object
		///     </para>
		/// </summary>
		/// <overloads>
		///     <para>
		///     Initial the instance of S57CellInformation class.<br/>Note: When this constructor function is called, the value of all data field is automatically empty, you must immediately call the function in S57DatasourceInfo class for acquiring the corresponding information; or you can manually set each data field in the S57CellInformation object
		///     </para>
		/// </overloads>
		/// <returns>
		///     <para>+
		///     An S57CellInformation object.
		///     </para>
		/// </returns>
		///     <para>初始化构造S57CellInformation类的实例。<br/>注：做此构造时，所有数据字段的初值自动为空，应紧接着调用S57DatasourceInfo类的函数读取相应的信息；或在当前S57CellInformation对象中手动设置各数据字段。
		///     </para>
		///
		public unsafe S57CellInformation()
		{
			// Raw storage of 176 bytes is taken first and constructed in place, so the same size
			// must be passed back to delete.
			var aptr = (UGC.UGS57CellInfo*)Module1.@new(176ul);
			try
			{
				// If construction throws, the catch frees the raw block so nothing leaks; a null
				// allocation leaves the handle null.
				m_pS57CellInfo = (aptr != null) ? Module1.bny(aptr) : null;
				m_bAutoRelease = true;
			}
			catch
			{
				Module1.delete((void*)aptr, 176ul);
				throw;
			}
		}

		#endregion

		#region internal构造函数
		/// <summary>
		/// 保证删除时调用的是子类的删除函数
		/// </summary>
		/// <param name="pS57CellInfo">指向S57CellInfo类的指针</param>
		/// <param name="bAutoRelease">自动销毁指向S57CellInfo指针的标志</param>
		internal unsafe S57CellInformation(UGC.UGS57CellInfo* pS57CellInfo, bool bAutoRelease)
		{
			// Fields are still at their defaults here, so this branch does not run for a freshly
			// created object.
			if (m_bAutoRelease && m_pS57CellInfo != null)
			{
				UGC.UGS57CellInfo* pS57CellInfoTemp = m_pS57CellInfo;
				if (pS57CellInfoTemp != null)
				{
					Module1.bnz(pS57CellInfoTemp);
					Module1.delete((void*)pS57CellInfoTemp, 176ul);
					m_pS57CellInfo = null;
				}
			}
			// Adopts the given native pointer; with bAutoRelease false the caller keeps ownership
			// and dispose leaves it alone.
			m_pS57CellInfo = pS57CellInfo;
			m_bAutoRelease = bAutoRelease;
		}
		#endregion

		#region 析构函数
		~S57CellInformation()
		{
			Dispose(false);
		}
		#endregion

		#region 实现IDisposable接口
		/// <overloads>
		///     <para>
		///     Free all the occupied resources.
		///     </para>
		/// </overloads>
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
		///  <param name="releaseManagedResources">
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
		#endregion

		#region 内部函数
		private unsafe void DoDispose()
		{
			// Borrowed pointers are never destroyed here; only the owner tears down and frees the
			// 176-byte block.
			if (m_bAutoRelease)
			{
				UGC.UGS57CellInfo* pS57CellInfoTemp = m_pS57CellInfo;
				if (pS57CellInfoTemp != null)
				{
					Module1.bnz(pS57CellInfoTemp);
					Module1.delete((void*)pS57CellInfoTemp, 176ul);
					// Clearing the handle makes a second dispose a no-op and makes later property
					// access throw.
					m_pS57CellInfo = null;
				}
			}
		}
		#endregion
		#region 属性

		/// <summary>
		///     <para>获取或设置此海图单元的用途。</para>
		/// </summary>
		public unsafe S57IntendedUsage IntendedUsage
		{
			get
			{
				S57IntendedUsage eIntendedUsage;
				UGC.UGS57CellInfo* pUGS57CellInfo = m_pS57CellInfo;
				if (pUGS57CellInfo == null)
				{
					throw new ObjectDisposedException("S57CellInformation", RS.GetString(RS.HasDisposed));
				}
				// Default used when the native value matches none of the cases below.
				eIntendedUsage = S57IntendedUsage.OverView;
				UGC.UGS57CellInfo.EmIntendedUsage eUGS57IntendedUsage = Module1.boa(pUGS57CellInfo);
				switch (eUGS57IntendedUsage)
				{
					case UGC.UGS57CellInfo.EmIntendedUsage.Overview:
						{
							eIntendedUsage = S57IntendedUsage.OverView;
							break;
						}
					case UGC.UGS57CellInfo.EmIntendedUsage.General:
						{
							eIntendedUsage = S57IntendedUsage.General;
							break;
						}
					case UGC.UGS57CellInfo.EmIntendedUsage.Coastal:
						{
							eIntendedUsage = S57IntendedUsage.Coastal;
							break;
						}
					case UGC.UGS57CellInfo.EmIntendedUsage.Approach:
						{
							eIntendedUsage = S57IntendedUsage.Approach;
							break;
						}
					case UGC.UGS57CellInfo.EmIntendedUsage.Harbour:
						{
							eIntendedUsage = S57IntendedUsage.Harbour;
							break;
						}
					case UGC.UGS57CellInfo.EmIntendedUsage.Berthing:
						{
							eIntendedUsage = S57IntendedUsage.Berthing;
							break;
						}
				}
				return eIntendedUsage;
			}
			set
			{
				UGC.UGS57CellInfo* pUGS57CellInfo = m_pS57CellInfo;
				if (pUGS57CellInfo == null)
				{
					throw new ObjectDisposedException("S57CellInformation", RS.GetString(RS.HasDisposed));
				}
				// Falls back to Overview if the value is outside the known enum members.
				UGC.UGS57CellInfo.EmIntendedUsage eUGS57IntendedUsage = UGC.UGS57CellInfo.EmIntendedUsage.Overview;
				switch (value)
				{
					case S57IntendedUsage.OverView:
						{
							eUGS57IntendedUsage = UGC.UGS57CellInfo.EmIntendedUsage.Overview;
							break;
						}
					case  S57IntendedUsage.General:
						{
							eUGS57IntendedUsage = UGC.UGS57CellInfo.EmIntendedUsage.General;
							break;
						}
					case  S57IntendedUsage.Coastal:
						{
							eUGS57IntendedUsage = UGC.UGS57CellInfo.EmIntendedUsage.Coastal;
							break;
						}
					case  S57IntendedUsage.Approach:
						{
							eUGS57IntendedUsage = UGC.UGS57CellInfo.EmIntendedUsage.Approach;
							break;
						}
					case  S57IntendedUsage.Harbour:
						{
							eUGS57IntendedUsage = UGC.UGS57CellInfo.EmIntendedUsage.Harbour;
							break;
						}
					case  S57IntendedUsage.Berthing:
						{
							eUGS57IntendedUsage = UGC.UGS57CellInfo.EmIntendedUsage.Berthing;
							break;
						}
				}
				Module1.bob(pUGS57CellInfo, eUGS57IntendedUsage);
			}
		}

		/// <summary>
		///     <para>返回负责此海图单元的发布机构。</para>
		/// </summary>
		public unsafe int AgencyCode
		{
			get
			{
				UGC.UGS57CellInfo* pUGS57CellInfo = m_pS57CellInfo;
				if (pUGS57CellInfo == null)
				{
					throw new ObjectDisposedException("S57CellInformation", RS.GetString(RS.HasDisposed));
				}
				return Module1.bom(pUGS57CellInfo);
			}
		}

		/// <summary>
		///     <para>获取或设置此海图单元的ATTF属性词级。</para>
		/// </summary>
		public unsafe S57LexicalLevel ATTFLexicalLevel
		{
			get
			{
				S57LexicalLevel eATTFLexicalLevel;
				UGC.UGS57CellInfo* pUGS57CellInfo = m_pS57CellInfo;
				if (pUGS57CellInfo == null)
				{
					throw new ObjectDisposedException("S57CellInformation", RS.GetString(RS.HasDisposed));
				}
				// Level0 is returned for any native level outside LL0 to LL2.
				eATTFLexicalLevel = S57LexicalLevel.Level0;
				UGC.UGS57CellInfo.EmLexicalLevel eUGS57ATTFLexicalLevel = Module1.boq(pUGS57CellInfo);
				switch (eUGS57ATTFLexicalLevel)
				{
					case UGC.UGS57CellInfo.EmLexicalLevel.LL0:
						{
							eATTFLexicalLevel = S57LexicalLevel.Level0;
							break;
						}
					case UGC.UGS57CellInfo.EmLexicalLevel.LL1:
						{
							eATTFLexicalLevel = S57LexicalLevel.Level1;
							break;
						}
					case UGC.UGS57CellInfo.EmLexicalLevel.LL2:
						{
							eATTFLexicalLevel = S57LexicalLevel.Level2;
							break;
						}
				}
				return eATTFLexicalLevel;
			}
			set
			{
				UGC.UGS57CellInfo* pUGS57CellInfo = m_pS57CellInfo;
				if (pUGS57CellInfo == null)
				{
					throw new ObjectDisposedException("S57CellInformation", RS.GetString(RS.HasDisposed));
				}
				// Values outside the three known levels are written as LL0.
				UGC.UGS57CellInfo.EmLexicalLevel eUGS57ATTFLexicalLevel = UGC.UGS57CellInfo.EmLexicalLevel.LL0;
				switch (value)
				{
					case  S57LexicalLevel.Level0:
						{
							eUGS57ATTFLexicalLevel = UGC.UGS57CellInfo.EmLexicalLevel.LL0;
							break;
						}
					case  S57LexicalLevel.Level1:
						{
							eUGS57ATTFLexicalLevel = UGC.UGS57CellInfo.EmLexicalLevel.LL1;
							break;
						}
					case  S57LexicalLevel.Level2:
						{
							eUGS57ATTFLexicalLevel = UGC.UGS57CellInfo.EmLexicalLevel.LL2;
							break;
						}
				}
				Module1.bor(pUGS57CellInfo, eUGS57ATTFLexicalLevel);
			}
		}

		/// <summary>
		///     <para>获取或设置此海图单元的 NATF 属性词级。</para>
		/// </summary>
		public unsafe S57LexicalLevel NATFLexicalLevel
		{
			get
			{
				S57LexicalLevel eNATFLexicalLevel;
				UGC.UGS57CellInfo* pUGS57CellInfo = m_pS57CellInfo;
				if (pUGS57CellInfo == null)
				{
					throw new ObjectDisposedException("S57CellInformation", RS.GetString(RS.HasDisposed));
				}
				// Same fallback as the ATTF level: unknown native values map to Level0.
				eNATFLexicalLevel = S57LexicalLevel.Level0;
				UGC.UGS57CellInfo.EmLexicalLevel eUGS57NATFLexicalLevel = Module1.bos(pUGS57CellInfo);
				switch (eUGS57NATFLexicalLevel)
				{
					case UGC.UGS57CellInfo.EmLexicalLevel.LL0:
						{
							eNATFLexicalLevel = S57LexicalLevel.Level0;
							break;
						}
					case UGC.UGS57CellInfo.EmLexicalLevel.LL1:
						{
							eNATFLexicalLevel = S57LexicalLevel.Level1;
							break;
						}
					case UGC.UGS57CellInfo.EmLexicalLevel.LL2:
						{
							eNATFLexicalLevel = S57LexicalLevel.Level2;
							break;
						}
				}
				return eNATFLexicalLevel;
			}
			set
			{
				UGC.UGS57CellInfo* pUGS57CellInfo = m_pS57CellInfo;
				if (pUGS57CellInfo == null)
				{
					throw new ObjectDisposedException("S57CellInformation", RS.GetString(RS.HasDisposed));
				}
				UGC.UGS57CellInfo.EmLexicalLevel eUGS57NATFLexicalLevel = UGC.UGS57CellInfo.EmLexicalLevel.LL0;
				switch (value)
				{
					case  S57LexicalLevel.Level0:
						{
							eUGS57NATFLexicalLevel = UGC.UGS57CellInfo.EmLexicalLevel.LL0;
							break;
						}
					case  S57LexicalLevel.Level1:
						{
							eUGS57NATFLexicalLevel = UGC.UGS57CellInfo.EmLexicalLevel.LL1;
							break;
						}
					case  S57LexicalLevel.Level2:
						{
							eUGS57NATFLexicalLevel = UGC.UGS57CellInfo.EmLexicalLevel.LL2;
							break;
						}
				}
				Module1.bot(pUGS57CellInfo, eUGS57NATFLexicalLevel);
			}
		}

		/// <summary>
		///     <para>
		///     Return the vertical datum of S57 document (If the document doesn’t record this type of information, it will return “-1”.).
		///     </para>
		/// </summary>
		///     <para>返回S57文档的垂直基准(如果文档没有记录此类信息则返回“-1”)。
		///     </para>
		///
		public unsafe int VerticalDatum
		{
			get
			{
				UGC.UGS57CellInfo* pUGS57CellInfo = m_pS57CellInfo;
				if (pUGS57CellInfo == null)
				{
					throw new ObjectDisposedException("S57CellInformation", RS.GetString(RS.HasDisposed));
				}
				return Module1.bou(pUGS57CellInfo);
			}
		}

		/// <summary>
		///     <para>
		///     Return the sounding datum of S57 document (If the document doesn’t record this type of information, it will return “-1”.).
		///     </para>
		/// </summary>
		///     <para>返回S57文档的深度基准(如果文档没有记录此类信息则返回“-1”)。
		///     </para>
		///
		public unsafe int SoundingDatum
		{
			get
			{
				UGC.UGS57CellInfo* pUGS57CellInfo = m_pS57CellInfo;
				if (pUGS57CellInfo == null)
				{
					throw new ObjectDisposedException("S57CellInformation", RS.GetString(RS.HasDisposed));
				}
				return Module1.bow(pUGS57CellInfo);
			}
		}

		/// <summary>
		///     <para>获取或设置此海图单元的编绘比例尺。</para>
		/// </summary>
		public unsafe long CompilationScale
		{
			get
			{
				UGC.UGS57CellInfo* pUGS57CellInfo = m_pS57CellInfo;
				if (pUGS57CellInfo == null)
				{
					throw new ObjectDisposedException("S57CellInformation", RS.GetString(RS.HasDisposed));
				}
				return Module1.boy(pUGS57CellInfo);
			}
			set
			{
				UGC.UGS57CellInfo* pUGS57CellInfo = m_pS57CellInfo;
				if (pUGS57CellInfo == null)
				{
					throw new ObjectDisposedException("S57CellInformation", RS.GetString(RS.HasDisposed));
				}
				// Zero and negative scales are rejected before reaching the native object; 1 is
				// the smallest accepted value.
				if (value < 1L)
				{
					throw new ArgumentException("CompilationScale", RS.GetString(RS.ArgumentInvalid));
				}
				Module1.boz(pUGS57CellInfo, value);
			}
		}

		/// <summary>
		///     <para>获取或设置此海图单元的坐标因子。</para>
		/// </summary>
		public unsafe long CoordinateFactor
		{
			get
			{
				UGC.UGS57CellInfo* pUGS57CellInfo = m_pS57CellInfo;
				if (pUGS57CellInfo == null)
				{
					throw new ObjectDisposedException("S57CellInformation", RS.GetString(RS.HasDisposed));
				}
				return Module1.bpa(pUGS57CellInfo);
			}
			set
			{
				UGC.UGS57CellInfo* pUGS57CellInfo = m_pS57CellInfo;
				if (pUGS57CellInfo == null)
				{
					throw new ObjectDisposedException("S57CellInformation", RS.GetString(RS.HasDisposed));
				}
				// The coordinate factor must be at least 1, so zero and negative values throw.
				if (value < 1L)
				{
					throw new ArgumentException("CoordinateFactor", RS.GetString(RS.ArgumentInvalid));
				}
				Module1.bpb(pUGS57CellInfo, value);
			}
		}
		#endregion
	}
}
