/*
 * Holds static entry points that match geometry against model or TIN caches, along with a shared
 * batch operator. The static constructor verifies the 3D designer licence and creates the default
 * BatchOperator before any member runs, so both exist from the first call. Progress is broadcast
 * through the Stepped event, which internal code raises via OnStepped. The nested BatchOperator
 * reads and writes its cache count through the class-wide m_pDataOperation pointer, so every
 * operator instance sees the same native setting. That count may only be changed while no batch
 * has started.
 */
namespace SuperMap.Realspace.ThreeDDesigner
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using System.Resources;
	using DateTime = System.DateTime;
	using Text = System.Text;

#pragma warning disable 1591

	using SuperMap.Data;
#pragma warning restore 1591
	using UGC;

	/// <summary>
	/// 三维缓存处理类。
	/// </summary>
	public static partial class CacheProcessor3D
	{
		/// <summary>
		/// Licence object returned by Toolkit.VerifyLicense; VerifyLicense also locks on it, so
		/// concurrent checks run one at a time.
		/// </summary>
		private static SuperMap.Data.License sm_license;
		/// <summary>
		/// Operator returned by Batch; it is replaced only through the Batch setter, which ends the
		/// old one first.
		/// </summary>
		private static BatchOperator m_batchOperator;
		/// <summary>
		/// Native pointer shared by all BatchOperator instances; MaxCacheCount reads and writes
		/// through it rather than through per-instance state.
		/// </summary>
		private static unsafe UGDataOperation* m_pDataOperation;
		/// <summary>
		/// Combined handler list behind the Stepped event; it is null while no handler is attached.
		/// </summary>
		private static SteppedEventHandler m_stepped;

		static CacheProcessor3D()
		{
			// Runs once before the class is first used, so sm_license is set before VerifyLicense
			// can lock on it.
			sm_license = Toolkit.VerifyLicense(Toolkit.Get3DDesignerLicenses());
			m_batchOperator = new BatchOperator();
		}

		/// <summary>
		/// 校验许可，校验失败时抛出许可异常。
		/// </summary>
		private static void VerifyLicense()
		{
			int nResult;
			// Locking on the shared licence object stops parallel callers from verifying at the
			// same moment; the result is checked outside the lock.
			lock (sm_license)
			{
				nResult = sm_license.Verify();
			}
			// Any non-zero code counts as failure, and its text from License.GetErrorMessage
			// becomes the LicenseException message.
			if (nResult != 0)
			{
				string strMessage = SuperMap.Data.License.GetErrorMessage(nResult);
				throw new LicenseException(typeof(SuperMap.Data.License), sm_license, strMessage);
			}
		}

		internal static void OnStepped(SteppedEventArgs args)
		{
			// The sender is null because the class is static; with no subscribers the call does
			// nothing.
			if (CacheProcessor3D.m_stepped != null)
			{
				CacheProcessor3D.m_stepped(null, args);
			}
		}

		/// <summary>
		/// 进度通知。
		/// </summary>
		public static event SteppedEventHandler Stepped
		{
			add
			{
				// Delegate.Combine appends, so adding the same handler twice makes it run twice
				// per step, and remove takes off one occurrence.
				CacheProcessor3D.m_stepped = (SteppedEventHandler)Delegate.Combine(CacheProcessor3D.m_stepped, value);
			}
			remove
			{
				CacheProcessor3D.m_stepped = (SteppedEventHandler)Delegate.Remove(CacheProcessor3D.m_stepped, value);
			}
		}

		/// <summary>
		/// 将几何对象与模型缓存匹配。
		/// </summary>
		/// <param name="scpFile">缓存配置文件。</param>
		/// <param name="geos">待匹配的几何对象。</param>
		/// <param name="sampleDistance">采样距离。</param>
		/// <returns>匹配后的三维几何对象。</returns>
		public static List<Geometry3D> GeometryMatch(string scpFile, List<Geometry> geos, double sampleDistance)
		{
			// Wraps the plain distance in a MatchParameter and forwards it to the MatchParameter
			// overload, so both paths share one implementation.
			MatchParameter parameter = new MatchParameter();
			parameter.SampleDistance = sampleDistance;
			return GeometryMatch(scpFile, geos, parameter);
		}

		/// <summary>
		/// 将几何对象与模型缓存匹配，采样距离为0。已过时。
		/// </summary>
		/// <param name="scpFile">缓存配置文件。</param>
		/// <param name="geos">待匹配的几何对象。</param>
		/// <returns>匹配后的三维几何对象。</returns>
		[Obsolete]
		public static List<Geometry3D> GeometryMatch(string scpFile, List<Geometry> geos)
		{
			// Same forwarding as the three-argument overload, with SampleDistance fixed at 0.0.
			MatchParameter parameter = new MatchParameter();
			parameter.SampleDistance = 0.0;
			return GeometryMatch(scpFile, geos, parameter);
		}

		/// <summary>
		/// 已过时，始终返回false。
		/// </summary>
		/// <param name="scpFile">缓存配置文件。</param>
		/// <param name="boundingSphereList">包围球列表。</param>
		/// <returns>false。</returns>
		[Obsolete]
		public static bool Cull(string scpFile, List<GeoSphere> boundingSphereList)
		{
			// Returns false at once; neither argument is read, so null inputs do not throw.
			return false;
		}

		/// <summary>
		/// 将几何对象与表面数据集缓存匹配。
		/// </summary>
		/// <param name="sctFile">缓存配置文件。</param>
		/// <param name="geos">待匹配的几何对象。</param>
		/// <param name="sampleDistance">采样距离。</param>
		/// <returns>匹配后的三维几何对象。</returns>
		public static List<Geometry3D> GeometryMatchTIN(string sctFile, List<Geometry> geos, double sampleDistance)
		{
			// Mirrors GeometryMatch for TIN caches: the distance is wrapped in a MatchParameter
			// and passed to the TIN overload.
			MatchParameter parameter = new MatchParameter();
			parameter.SampleDistance = sampleDistance;
			return GeometryMatchTIN(sctFile, geos, parameter);
		}

		/// <summary>
		/// 将几何对象与表面数据集缓存匹配，采样距离为0。已过时。
		/// </summary>
		/// <param name="sctFile">缓存配置文件。</param>
		/// <param name="geos">待匹配的几何对象。</param>
		/// <returns>匹配后的三维几何对象。</returns>
		[Obsolete]
		public static List<Geometry3D> GeometryMatchTIN(string sctFile, List<Geometry> geos)
		{
			// Same forwarding as the three-argument TIN overload, with SampleDistance fixed at
			// 0.0.
			MatchParameter parameter = new MatchParameter();
			parameter.SampleDistance = 0.0;
			return GeometryMatchTIN(sctFile, geos, parameter);
		}

		/// <summary>
		/// 获取或设置批量操作对象。设置时先结束原有的批量操作。
		/// </summary>
		public static BatchOperator Batch
		{
			get
			{
				return m_batchOperator;
			}
			set
			{
				// The current operator is ended before it is replaced. Assigning the same instance
				// still ends it, and assigning null leaves Batch returning null.
				if (m_batchOperator != null)
				{
					m_batchOperator.End();
				}
				m_batchOperator = value;
			}
		}

		#region 批量操作接口
		#region Interface IBatchOperator
		#region define
		/// <summary>
		/// 批量操作类。
		/// </summary>
		/// <state>Added</state>
		public partial class BatchOperator : IDisposable
		{
			#region 声明

			/// <summary>
			/// Reported by IsOperateTIN; it starts out false.
			/// </summary>
			private bool m_bIsOperateTIN = false;
			/// <summary>
			/// Once true, it blocks changes to MaxCacheCount; it starts out false.
			/// </summary>
			private bool m_isBatchStart = false;

			#endregion

	        #region 属性接口

	        /// <summary>
	        /// 缓存数据块的个数。
	        /// </summary>
	        public unsafe int MaxCacheCount
	        {
	            get
	            {
	                // Returns what Module1.byh reports for the shared pointer, so every
	                // BatchOperator reads the same count.
	                return Module1.byh(CacheProcessor3D.m_pDataOperation);
	            }
	            set
	            {

	                // Setting the count after a batch has begun throws InvalidOperationException.
	                if (m_isBatchStart == true)
	                {
	                    throw new InvalidOperationException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.Recordset_Batch_SetCountMustBeforeBegin));
	                }

	                // Out-of-range values are replaced rather than rejected. For example, -5
	                // stores 2 and 80 stores 50, while 0 or 30 pass through unchanged.
	                if (value < 0)
	                {
	                    Module1.byg(CacheProcessor3D.m_pDataOperation, 2);
	                    return;
	                }
	                else if (value > 50)
	                {
	                    Module1.byg(CacheProcessor3D.m_pDataOperation, 50);
	                    return;
	                }
	                Module1.byg(CacheProcessor3D.m_pDataOperation, value);
	            }
	        }

	        /// <summary>
	        /// 是否为表面数据集缓存处理操作器开启的。
	        /// </summary>
	        public bool IsOperateTIN
	        {
	            get
	            {
	                return m_bIsOperateTIN;
	            }
	        }

	        /// <summary>
	        /// 是否批量操作已经开启。
	        /// </summary>
	        public bool IsBatchStart
	        {
	            get
	            {
	                return m_isBatchStart;
	            }
	        }
	        #endregion

	        #region Dispose Comments

	        /// <summary>
	        /// Dispose the BatchOperator
	        /// </summary>
	        /// <param name="bDisposing">表示 Dispose 方法是由系统还是由用户调用的。如果 Dispose 由用户调用，则值为 true；如果 Dispose 由系统调用，则值为 false。</param>
	        /// <remarks>
	        /// The infterface is different from general disoposing pattern. Dispose the system resources, as well.
	        /// </remarks>
	        #endregion
			protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
			{
				// With false nothing is released, so only the explicit Dispose path reaches
				// InternalDispose.
				if (bDisposing)
				{
					InternalDispose();
				}
			}

			/// <summary>
			/// 将IBatchOperator置为释放状态状态。在确定完全不在使用这个对象情形下，客户端调用该方法释放IBatchOperator对象占用的内存。
			/// </summary>
			/// <remarks>
			/// 将IBatchOperator对象置为释放掉状态，释放掉的对象内存中不再存在。通常这步不是必需的。不调用这个函数
			/// 通过 .Net 的垃圾收集器自动回收对象内存。采用这个函数便于及时释放对象占用的内存。
			/// 释放对象同时也释放了驱动层分配的资源。 如果已显式释放对象，垃圾收集器就不重复释放对象的内存。
			/// 需要注意的是对于内存中的临时对象，在不用的情况下应该及时将其释放；同类型的操作尽量只使用同一个对象，不然会导致内存占用多，影响效率。
			/// </remarks>
			public void Dispose() 
			{
				// Suppressing finalization after the release keeps the GC from finalizing an
				// object that has already been cleaned up.
				Dispose(true);
				GC.SuppressFinalize (this);
			}
		}
		#endregion
		#endregion
		#endregion
	}
}
#pragma warning restore 1591
