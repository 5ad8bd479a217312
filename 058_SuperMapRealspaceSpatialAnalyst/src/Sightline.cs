/*
 * Holds a native sightline analysis and its display settings, with a nested read-only class
 * carrying one result. The viewer position and the visible and hidden colors are kept in managed
 * fields and returned by their getters. Those getters throw ObjectDisposedException once the
 * native sightline pointer is null. The viewport filter flag is read from the native object.
 * Dispose releases the native object only when called explicitly.
 */
using System;
using System.Drawing;
using SuperMap.Data;
using System.ComponentModel;

namespace SuperMap.Realspace.SpatialAnalyst
{
    /// <summary>
    /// 通视分析结果类
    /// </summary>
    public partial class Sightline : IDisposable
    {
        #region 内部类

        /// <summary>
        /// 通视分析的结果
        /// </summary>
        public class SightlineResult
        {

            /// <summary>
            /// All five values are set once in the constructor and exposed read-only, so a result
            /// stays fixed after creation.
            /// </summary>
            Point3D m_viewerPosition;

            Point3D m_targetPoint;

            Point3D m_barrierPoint;

            Point3D m_reflectionPoint;

            bool m_bVisible;

            /// <summary>
            /// The argument order differs from the property order: visibility comes third, before
            /// the barrier and reflection points.
            /// </summary>
            public SightlineResult(Point3D viewerPos, Point3D targetPoint, bool bVisible, Point3D barrierPoint, Point3D reflectionPoint)
            {

                m_viewerPosition = viewerPos;
                m_targetPoint = targetPoint;
                m_bVisible = bVisible;
                m_barrierPoint = barrierPoint;
                m_reflectionPoint = reflectionPoint;
            }


            /// <summary>
            /// 视点的位置坐标。
            /// </summary>
            public Point3D ViewPosition
            {
                get { return m_viewerPosition; }
            }

            /// <summary>
            /// 目标点的位置坐标。
            /// </summary>
            public Point3D TargetPoint
            {
                get { return m_targetPoint; }

            }

            /// <summary>
            /// 返回障碍的位置坐标。
            /// </summary>
            public Point3D BarrierPoint
            {
                get { return m_barrierPoint; }
            }

            /// <summary>
            /// 反射点的位置坐标。
            /// </summary>
            public Point3D ReflectionPoint
            {
                get { return m_reflectionPoint; }
            }

            /// <summary>
            /// 视线是否可见。
            /// </summary>
            public bool Visible
            {
                get { return m_bVisible; }
            }
        }
        #endregion

        Scene m_scene;

        /// <summary>
        /// Native sightline, where null means disposed. Every getter below checks for null.
        /// </summary>
        unsafe private UGC.UGSightline* m_pUGSightline;

        unsafe private OGDC.dx* m_pArrUGSightline;

        /// <summary>
        /// The viewer position and the two colors are read from these fields, not from the native
        /// object.
        /// </summary>
        Point3D m_viewPosition;

        Color m_visibleColor;

        Color m_hiddenColor;

        bool m_bUseMultiDepthTex;

        static SuperMap.Data.License sm_license = null;

        #region 公共属性

        /// <summary>
        /// 通视分析的视点位置坐标。
        /// </summary>

        unsafe public Point3D ViewerPosition
        {
            get
            {
                if (m_pUGSightline == null)
                    throw (new ObjectDisposedException("Sightline", RS.GetString(RS.HasDisposed)));
                return m_viewPosition;
            }
            // The setter only stores the managed field. It makes no disposal check and no native
            // call, so the native sightline is not updated here.
            set { m_viewPosition = value; }
        }
        
        /// <summary>
        /// 通视分析的视通区域颜色。
        /// </summary>
        unsafe public Color VisibleColor
        {
            get
            {
                if (m_pUGSightline == null)
                {
                    throw (new ObjectDisposedException("Sightline", RS.GetString(RS.HasDisposed)));
                }
                return m_visibleColor;
            }

        }

        /// <summary>
        /// 通视分析的阻挡区域颜色
        /// </summary>
        unsafe public Color HiddenColor
        {
           
            get
            {
                if (m_pUGSightline == null)
                {
                    throw (new ObjectDisposedException("Sightline", RS.GetString(RS.HasDisposed)));
                }
                return m_hiddenColor;
            }

        }

        /// <summary>
        /// 判断通视分析是否剔除视域之外的区域。
        /// </summary>
        unsafe public short InViewport
        {
            get
            {
                UGC.UGSightline* pUGSightline = m_pUGSightline;
                if (pUGSightline == null)
                {
                    throw (new ObjectDisposedException("Sightline", RS.GetString(RS.HasDisposed)));
                }
                // Read-only here, and the short value comes straight from the native object.
                return (UGC.UGGeometry3DAPI.Instance.GetSightlineFilterInViewport(pUGSightline));
            }

        }
        #endregion

        #region IDisposeable接口方法

        /// <summary>
        /// 释放通视分析时已分配的内存资源。
        /// </summary>
        /// <param name="disposing">
		/// <see cref="T:System.Boolean"/> 
		/// 类型的值，表示是否释放
		/// <see cref="T:SuperMap.Realspace.SpatialAnalyst.Sightline"/> 所有资源。
		/// </param>
        virtual protected void Dispose(bool disposing)
        {

            if (disposing)
            {
                // Native resources are released only when disposing is true, and a false call does
                // nothing.
                DisposeUGCObject();
            }
        }
        /// <summary>
        /// 释放通视分析分析结果的所有资源。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Tells the GC not to run a finalizer for this object.
            System.GC.SuppressFinalize(this);
        }
        #endregion

    }
}
