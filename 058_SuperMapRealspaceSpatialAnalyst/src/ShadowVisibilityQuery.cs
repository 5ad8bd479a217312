/*
 * Wraps a native shadow query and exposes its settings: sampling spacing, time zone offset, key
 * time interval, color table, query region and viewport filtering. Each accessor forwards to the
 * native geometry API through the query pointer, and most throw ObjectDisposedException when that
 * pointer is null. Results pair a point with a shadow ratio in the nested read-only result class.
 * Progress is raised through a static Stepped event shared by all instances.
 */
using System;
using System.ComponentModel;
using SuperMap.Data;


namespace SuperMap.Realspace.SpatialAnalyst
{
    /// <summary>
    /// ShadowVisibilityQuery 主要实现模拟场景中光源通过一定的角度照射到目标对象时能够形成的阴影。
    /// <para>
    /// 日照阴影分析通过指定查询区域、时间和间隔，计算区域内每一点的阴影比例。
    /// </para>
    /// </summary>
    /// <seealso cref="Sightline"/>
    /// <seealso cref="Profile"/>

    public partial class ShadowVisibilityQuery : IDisposable
    {


        #region 内部类

        ///<summary>
        /// 日照阴影分析结果类
        /// </summary>
        public class ShadowVisibilityQueryResult
        {
            /// <summary>
            /// Set once in the constructor. The class exposes only getters, so a result cannot
            /// change after creation.
            /// </summary>
            double m_Ratio;
            Point3D m_Position;

            public ShadowVisibilityQueryResult(double ratio, Point3D position)
            {
                m_Ratio = ratio;
                m_Position = position;
            }



            /// <summary>
            /// 阴影的比例
            /// </summary>
            public double Ratio
            {
                get
                {
                    return m_Ratio;
                }
            }

            /// <summary>
            /// 返回点的位置坐标
            /// </summary>
            public Point3D Position
            {
                get
                {
                    return m_Position;
                }
            }
        }

        #endregion

        Scene m_scene;

        /// <summary>
        /// Native query object, where null means disposed.
        /// </summary>
        unsafe UGC.UGShadowQueryPoints* m_pUGShadowQueryPoints;

        static SuperMap.Data.License sm_license = null;

        #region 事件

        /// <summary>
        /// 进度条值改变时的事件处理委托。
        /// </summary>
        static SuperMap.Data.SteppedEventHandler m_stepped;

        /// <summary>
        /// Static, so handlers are shared by all queries rather than held per instance, and the
        /// sender passed to them is null.
        /// </summary>
        static internal void OnStepped(SteppedEventArgs args)
        {
            if (m_stepped != null)
                m_stepped(null, args);
        }

        /// <summary>
        /// 进度条值改变时事件。
        /// </summary>
        static public event SteppedEventHandler Stepped
        {
            add
            {
                // Custom accessors combine into the static delegate, so a handler stays registered
                // until it is removed explicitly.
                m_stepped += value;
            }
            remove
            {
                m_stepped -= value;
            }
        }

        #endregion
        #region 公开属性
        /// <summary>
        /// 日照阴影分析的间隔，以m为单位
        /// <para>
        /// 设置日照阴影分析的间隔，也就是计算阴影比例的点的间隔，间隔越小，分析的结果越多。
        /// </para>
        /// </summary>
        unsafe public double Spacing
        {
            get
            {
                // Copied to a local so that the null check and the native call see the same
                // pointer value.
                UGC.UGShadowQueryPoints* pUGShadowQueryPoints = m_pUGShadowQueryPoints;
                if (pUGShadowQueryPoints == null)
                {
                    throw (new ObjectDisposedException("ShadowVisibilityQuery", RS.GetString(RS.HasDisposed)));
                }
                return (UGC.UGGeometry3DAPI.Instance.GetShadowQuerySpacing(pUGShadowQueryPoints));
            }
            set
            {
                UGC.UGShadowQueryPoints* pUGShadowQueryPoints = m_pUGShadowQueryPoints;
                if (pUGShadowQueryPoints == null)
                {
                    throw (new ObjectDisposedException("ShadowVisibilityQuery", RS.GetString(RS.HasDisposed)));
                }
                // Spacing below 0.001 m, including zero and negative values, throws before
                // reaching the native setter, so this property never sets a native spacing under
                // 0.001.
                if (value < 0.001)
                {
                    throw (new ObjectDisposedException("ShadowVisibilityQuery", RS.GetString(RS.ArgumentInvalid)));
                }
                UGC.UGGeometry3DAPI.Instance.SetShadowQuerySpacing(pUGShadowQueryPoints, value);
            }
        }

        /// <summary>
        /// 起始时区
        /// <para>
        /// 获取查询的起始时间的时区。
        /// </para>
        /// </summary>
        /// <seealso cref="ShadowVisibilityQuery.TimeInterval"/>
        unsafe public TimeSpan BaseUtcOffset
        {
            get
            {
                UGC.UGShadowQueryPoints* pUGShadowQueryPoints = m_pUGShadowQueryPoints;
                if (pUGShadowQueryPoints == null)
                {
                    throw (new ObjectDisposedException("ShadowVisibilityQuery", RS.GetString(RS.HasDisposed)));
                }
                // The native value is in minutes with the opposite sign of the offset, so the
                // getter negates it. A native -480 gives TimeSpan.FromMinutes(480), which is
                // UTC+8.
                int offset = UGC.UGGeometry3DAPI.Instance.GetShadowQueryBaseUtcOffset(pUGShadowQueryPoints);

                return TimeSpan.FromMinutes(-offset);
            }
            // The setter is the inverse of the getter: 8 hours becomes TotalMinutes 480 and is
            // stored as -480. The cast to int truncates toward zero, dropping seconds, so 5h30m30s
            // is stored as -330.
            set { UGC.UGGeometry3DAPI.Instance.SetShadowQueryBaseUtcOffset(m_pUGShadowQueryPoints, -(int)value.TotalMinutes); }
        }

        /// <summary>
        /// 分析的时间间隔
        /// <para>
        /// 获取分析的时间间隔。
        /// </para>
        /// </summary>
        /// <seealso cref="ShadowVisibilityQuery.BaseUtcOffset"/>
        unsafe public TimeSpan TimeInterval
        {
            get
            {
                UGC.UGShadowQueryPoints* pUGShadowQueryPoints = m_pUGShadowQueryPoints;
                if (pUGShadowQueryPoints == null)
                {
                    throw (new ObjectDisposedException("ShadowVisibilityQuery", RS.GetString(RS.HasDisposed)));
                }
                // The interval is kept on the key time object obtained from the query, not on the
                // query itself, and is counted in whole minutes.
                int interval = UGC.UGGeometry3DAPI.Instance.GetShadowKeyTimeInterval(UGC.UGGeometry3DAPI.Instance.GetShadowQueryKeyTimes(pUGShadowQueryPoints));
                return TimeSpan.FromMinutes(interval);
            }
            // Stores whole minutes only: 90 seconds becomes 1 and 30 seconds becomes 0.
            set { UGC.UGGeometry3DAPI.Instance.SetShadowKeyTimeInterval(UGC.UGGeometry3DAPI.Instance.GetShadowQueryKeyTimes(m_pUGShadowQueryPoints), (int)value.TotalMinutes); }
        }
        /// <summary>
        /// 获取或设置颜色表对象
        /// </summary>
        unsafe public ColorDictionary ColorDictTable
        {
            set
            {
                if (m_pUGShadowQueryPoints == null)
                {
                    throw (new ObjectDisposedException("ShadowVisibilityQuery", RS.GetString(RS.HasDisposed)));
                }
                UGC.UGGeometry3DAPI.Instance.SetShadowQueryColorDictTable(m_pUGShadowQueryPoints, (OGDC.OgdcColorDictTable*)value.ugcHandle);
            }
            get
            {
                if (m_pUGShadowQueryPoints == null)
                {
                    throw (new ObjectDisposedException("ShadowVisibilityQuery", RS.GetString(RS.HasDisposed)));
                }
                // Each get returns a new ColorDictionary whose native table is filled by
                // CloneOgdcColor from the query's table.
                ColorDictionary outColor = ColorDictionary.CreateObjectsManagedInstance();
                Module1.CloneOgdcColor((OGDC.OgdcColorDictTable*)outColor.ugcHandle, UGC.UGGeometry3DAPI.Instance.GetShadowQueryColorDictTable(m_pUGShadowQueryPoints));
                return outColor;
            }
        }
        /// <summary>
        /// 分析的查询区域
        /// <para>
        /// 设置分析的查询区域，可以通过设置查询区域来限定分析的范围。
        /// </para>
        /// </summary>
        Geometry3D m_queryRegion;
        unsafe public Geometry3D QueryRegion
        {
            // Returns the last assigned managed object, with no native call and no disposal check.
            get { return m_queryRegion; }
            set
            {
                if (m_pUGShadowQueryPoints == null)
                {
                    throw (new ObjectDisposedException("ShadowVisibilityQuery", RS.GetString(RS.HasDisposed)));
                }
                // The native geometry is cloned before it is handed to the query. The managed
                // value is stored only after the native setter returns, so a throw leaves the old
                // region in m_queryRegion.
                UGC.UGGeometry3D* ugPointGeometry = (UGC.UGGeometry3D*)Module1.CloneNormalObjUGCType2FromGeometry((UGC.UGGeometry*)value.ugcHandle);
                UGC.UGGeometry3DAPI.Instance.SetShadowQueryPolygonOrRegion(m_pUGShadowQueryPoints, ugPointGeometry);
                m_queryRegion = value;
            }
        }

        /// <summary>
        /// 返回或设置阴影分析中是否剔除掉视域体之外的范围。
        /// </summary>
        unsafe public short InViewport
        {
            get
            {
                UGC.UGShadowQueryPoints* pUGShadowQueryPoints = m_pUGShadowQueryPoints;
                if (pUGShadowQueryPoints == null)
                {
                    throw (new ObjectDisposedException("ShadowVisibilityQuery", RS.GetString(RS.HasDisposed)));
                }
                return (UGC.UGGeometry3DAPI.Instance.GetShadowQueryFilterInViewport(pUGShadowQueryPoints));
            }
            set
            {
                UGC.UGShadowQueryPoints* pUGShadowQueryPoints = m_pUGShadowQueryPoints;
                if (pUGShadowQueryPoints == null)
                {
                    throw (new ObjectDisposedException("ShadowVisibilityQuery", RS.GetString(RS.HasDisposed)));
                }
                UGC.UGGeometry3DAPI.Instance.SetShadowQueryFilterInViewport(pUGShadowQueryPoints, value);
            }
        }
        #endregion

        #region IDisposeable接口方法

        /// <summary>
        /// 释放日照阴影分析时已分配的内存资源。
        /// </summary>
        /// <param name="disposing">
		/// <see cref="T:System.Boolean"/> 
		/// 类型的值，表示是否释放
		/// <see cref="T:SuperMap.Realspace.SpatialAnalyst.ShadowVisibilityQuery"/> 所有资源。
		/// </param>
        virtual protected void Dispose(bool disposing)
        {
            // Native resources are released only on an explicit Dispose, and a false call does
            // nothing.
            if (disposing)
            {
                DisposeUGCObject();
            }
        }
        /// <summary>
        /// 释放日照阴影分析分析结果的所有资源
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
