/*
 * Wraps a natively allocated analysis-parameter struct together with managed stop points, barrier
 * points and ID arrays. Each constructor allocates 296 bytes, constructs the struct in place and
 * frees the block if construction throws. The boolean properties read bits of the struct's Flag
 * field directly and write them through SetFlagValue. Every property first checks the native
 * pointer and throws ObjectDisposedException once Dispose has released and nulled it. The copy
 * constructor duplicates the native struct and the point lists but shares the barrier ID arrays.
 */
using System;
using UGC;
using SuperMap.Data;


namespace SuperMap.Realspace.NetworkAnalyst
{
    /// <summary>
    /// 三维网络分析参数类
    /// </summary>
    public unsafe partial class TransportationAnalystParameter3D : IDisposable
    {
        #region 字段

        /// <summary>
        /// 非托管资源 --- > 网络分析参数
        /// </summary>
		private tagUGAnalyseParams3D* m_pUGAnalyseParams;
        /// <summary>
        /// 途经点
        /// </summary>
        private Point3Ds m_points;
        /// <summary>
        /// 障碍点
        /// </summary>
        private Point3Ds m_barrierPoints;

        /// <summary>
        /// 结点ID数组
        /// </summary>
        private int[] m_nodes;
        /// <summary>
        /// 障碍弧段ID数组
        /// </summary>
        private int[] m_barrierEdges;
        /// <summary>
        /// 障碍结点ID数组
        /// </summary>
        private int[] m_barrierNodes;
        #endregion

        #region 内部方法

        /// <summary>
        /// 设置分析参数中某种分析结果类型的标志位。
        /// </summary>
        /// <param name="flag">分析结果值的类型</param>
        /// <param name="value">是否需要返回某种类型的分析结果</param>
        private void SetFlagValue(UGC.UGNetworkAnalystEnv.UGResultInfoType flag, bool value)
        {
            // Setting ORs the bits in. Clearing XORs them out only when all of them are set. With
            // Flag 0b1100 and flag 0b0100, clearing gives 0b1000. Without the check, clearing an
            // unset bit would turn it on.
            if (value)
                m_pUGAnalyseParams->Flag |= (int)flag;
            else
            {
                if ((m_pUGAnalyseParams->Flag & (int)flag) == (int)flag)
                    m_pUGAnalyseParams->Flag = m_pUGAnalyseParams->Flag ^ (int)flag;
            }
        }

        /// <summary>
        /// 确定分析结果值中是否包含某种类型的分析结果
        /// </summary>
        /// <param name="flag">分析结果值的类型</param>
        /// <returns>是否包含分析结果</returns>
        private bool HasFlag(UGC.UGNetworkAnalystEnv.UGResultInfoType flag)
        {
            // True only when every bit of flag is set in Flag, not merely some of them.
            return ((m_pUGAnalyseParams->Flag & (int)flag) == (int)flag);
        }

        private void Dispose_Unby_SuperMap()
        {
            ReleaseUnManagedResource();
        }

        private void ReleaseUnManagedResource()
        {
            // The null check lets release run more than once: after the first call the pointer is
            // null and the native part is skipped.
            if (m_pUGAnalyseParams != null)
			{
                // Destroy tears down the struct's contents before Delete frees the block from
                // Memory.New; the order mirrors Construct after New.
                UnManaged.UGAnalyseParams3D.Destroy(m_pUGAnalyseParams);

			    UnManaged.Memory.Delete(m_pUGAnalyseParams);
			    // The property accessors treat a null pointer as disposed, so after this every
			    // property access throws.
			    m_pUGAnalyseParams = null;
			}
            
            // The managed point lists are dropped together with the native struct.
            m_points = null;
            m_barrierPoints = null;
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 拷贝构造函数
        /// </summary>
        /// <param name="transportationAnalystParameter">要拷贝的网络分析参数对象</param>
        public TransportationAnalystParameter3D(TransportationAnalystParameter3D transportationAnalystParameter)
        {
            if (transportationAnalystParameter == null)
            {
                throw new ArgumentNullException("transportationAnalystParameter", RS.GetString(RS.ArgumentIsNull));
            }
            if (transportationAnalystParameter.ugcHandle == null)
            {
                throw new ObjectDisposedException("TransportationAnalystParameter", RS.GetString(RS.HasDisposed));
            }

			// Raw block for the native struct, initialised in place by Construct below; if New
			// returns null, the pointer stays null.
			tagUGAnalyseParams3D* pParams = (tagUGAnalyseParams3D*)UnManaged.Memory.New(296UL);
			try
			{
			    m_pUGAnalyseParams = pParams != null ? UnManaged.UGAnalyseParams3D.Construct(pParams) : null;
			}
			catch
			{
			    // If Construct throws, the raw block is freed before rethrowing so it is not lost.
			    UnManaged.Memory.Delete(pParams);
			    throw;
			}
			
            // Copies the native settings, including Flag, from the source object.
            UnManaged.UGAnalyseParams3D.Copy(m_pUGAnalyseParams, transportationAnalystParameter.m_pUGAnalyseParams);

            m_points = null;
            Point3Ds points = transportationAnalystParameter.m_points;
            if (points != null)
            {
                // The point lists are rebuilt from the source's points, so editing one object's
                // lists does not change the other's.
                m_points = new Point3Ds(points);
            }

            // The barrier ID arrays are shared by reference, so element changes show in both
            // objects.
            m_barrierEdges = transportationAnalystParameter.m_barrierEdges;
            m_barrierNodes = transportationAnalystParameter.m_barrierNodes;
            m_barrierPoints = null;
            Point3Ds barrierPoints = transportationAnalystParameter.m_barrierPoints;
            if (barrierPoints != null)
            {
                m_barrierPoints = new Point3Ds(barrierPoints);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public TransportationAnalystParameter3D()
        {
            tagUGAnalyseParams3D* pParams = (tagUGAnalyseParams3D*)UnManaged.Memory.New(296UL);
			try
			{
			    m_pUGAnalyseParams = pParams != null ? UnManaged.UGAnalyseParams3D.Construct(pParams) : null;
			}
			catch
			{
			    UnManaged.Memory.Delete(pParams);
			    throw;
			}
        }
		
        #endregion

        #region 类属性

        /// <summary>
        /// 网络分析途经点数组。
        /// </summary>
        public Point3Ds Points
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter3D", RS.GetString(RS.HasDisposed));
                }
                // The list is returned directly, so callers change the stops in place.
                return m_points;
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter3D", RS.GetString(RS.HasDisposed));
                }
                // Stores the caller's list itself, unlike BarrierPoints, which copies elements
                // into its own list.
                m_points = value;
            }
        }

        /// <summary>
        /// 障碍点数组。
        /// </summary>
        public Point3Ds BarrierPoints
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter3D", RS.GetString(RS.HasDisposed));
                }
                return m_barrierPoints;
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter3D", RS.GetString(RS.HasDisposed));
                }
                // Null clears the barrier points; a non-empty value replaces the contents; an
                // empty value removes existing points and ensures a list exists.
                if (value == null)
                {
                    m_barrierPoints = null;
                }
                else if (value.Count != 0)
                {
                    if (m_barrierPoints == null)
                    {
                        m_barrierPoints = new Point3Ds();
                    }
                    m_barrierPoints.Clear();
                    // Copies the elements through ToArray, so later changes to value do not reach
                    // the stored list.
                    m_barrierPoints.AddRange(value.ToArray());
                }
                else if (m_barrierPoints == null)
                {
                    m_barrierPoints = new Point3Ds();
                }
                else
                {
                    m_barrierPoints.Clear();
                }
            }
        }

        /// <summary>
        /// 是否返回路由经过的结点。
        /// </summary>
        public bool IsNodesReturn
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter3D", RS.GetString(RS.HasDisposed));
                }
                // Masks Flag with RIT_NODES and shifts right by 3. The getter is true only when
                // the shifted masked bits equal exactly 1. The setter goes through SetFlagValue
                // instead.
                return (m_pUGAnalyseParams->Flag & (int)UGC.UGNetworkAnalystEnv.UGResultInfoType.RIT_NODES) >> 3 == 1;
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter3D", RS.GetString(RS.HasDisposed));
                }
                this.SetFlagValue(UGC.UGNetworkAnalystEnv.UGResultInfoType.RIT_NODES, value);
            }
        }
        /// <summary>
        /// 获取或设置一个值，表示是否返回路由经过的弧段
        /// </summary>
        /// <value>
        /// 如果返回经过的弧段，则为true，否则为false。
        /// </value>
        public bool IsEdgesReturn
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter3D", RS.GetString(RS.HasDisposed));
                }
                // Same pattern as IsNodesReturn, but with a shift of 2. Each flag getter uses its
                // own shift count: 7 for stop indexes, none for routes and 1 for path guides.
                return ((m_pUGAnalyseParams->Flag & (int)UGC.UGNetworkAnalystEnv.UGResultInfoType.RIT_EDGES) >> 2) == 1;
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter3D", RS.GetString(RS.HasDisposed));
                }
                this.SetFlagValue(UGC.UGNetworkAnalystEnv.UGResultInfoType.RIT_EDGES, value);
            }
        }

        /// <summary>
        /// 是否返回途经点在路由途经点(弧段)中的索引
        /// </summary>
        public bool IsStopIndexesReturn
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter3D", RS.GetString(RS.HasDisposed));
                }
                return (m_pUGAnalyseParams->Flag & (int)UGC.UGNetworkAnalystEnv.UGResultInfoType.RIT_STOPINDEXES) >> 7 == 1;
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter3D", RS.GetString(RS.HasDisposed));
                }
                this.SetFlagValue(UGC.UGNetworkAnalystEnv.UGResultInfoType.RIT_STOPINDEXES, value);
            }
        }

        /// <summary>
        /// 获取或设置一个值，表示是否返回路由走向
        /// </summary>
        public bool IsRoutesReturn
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter3D", RS.GetString(RS.HasDisposed));
                }
                // No shift here, so true only when RIT_ROUTE masked against Flag is exactly 1.
                return (m_pUGAnalyseParams->Flag & (int)UGC.UGNetworkAnalystEnv.UGResultInfoType.RIT_ROUTE) == 1;
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter3D", RS.GetString(RS.HasDisposed));
                }
                this.SetFlagValue(UGC.UGNetworkAnalystEnv.UGResultInfoType.RIT_ROUTE, value);
            }
        }
        
        /// <summary>
        /// 是否返回提示信息
        /// </summary>
        internal bool IsPathGuidesReturn
        {
            get
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter3D", RS.GetString(RS.HasDisposed));
                }
                return ((m_pUGAnalyseParams->Flag & (int)UGC.UGNetworkAnalystEnv.UGResultInfoType.RIT_PATHGUIDES) >> 1) == 1;
            }
            set
            {
                if (m_pUGAnalyseParams == null)
                {
                    throw new ObjectDisposedException("TransportationAnalystParameter3D", RS.GetString(RS.HasDisposed));
                }
                this.SetFlagValue(UGC.UGNetworkAnalystEnv.UGResultInfoType.RIT_PATHGUIDES, value);
            }
        }
        #endregion

        #region IDisposable接口实现

        /// <summary>
        /// Both branches end in ReleaseUnManagedResource, because Dispose_Unby_SuperMap only
        /// forwards to it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                Dispose_Unby_SuperMap();
            else
                ReleaseUnManagedResource();
        }

        /// <summary>
        /// 释放Analyst资源
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The native memory is already freed here, so finalization is suppressed.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
