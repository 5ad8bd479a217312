/*
 * Wraps a native skyline analysis and exposes its settings as properties and methods that forward
 * to the native geometry API through one pointer. Values are converted as they cross to the native
 * side: colors as ARGB uint, booleans as byte 1 or 0, enums by numeric value and radius as float.
 * Limit bodies are region geometries cloned into the native object by index, and they can be
 * counted or all removed. Most members throw ObjectDisposedException when the pointer is null.
 * Dispose releases the native object only when called explicitly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using SuperMap.Data;
using OGDC;

namespace SuperMap.Realspace.SpatialAnalyst
{
    /// <summary>
    /// 视角分析结果类
    /// <para>
    /// 视角分析结果可显示为线或面两种模式，可通过 DisplayStyle 属性设置。
    /// 可通过 SetLimitBody 方法设置分析范围边界，并通过 Radius、Quality 等属性调整分析的精度与效果。
    /// </para>
    /// </summary>
    public partial class Skyline : IDisposable
    {
        Scene m_scene;

        /// <summary>
        /// Native skyline, where null means disposed.
        /// </summary>
        unsafe private UGC.UGSkyline* m_pUGSkyline;

        static SuperMap.Data.License sm_license = null;

        /// <summary>
        /// 视角分析结果信息的显示模式
        /// </summary>
        public enum DisplayMode : int
        {
            /// <summary>
            /// 显示为线
            /// </summary>
            LINE = 1,
            /// <summary>
            /// 显示为面
            /// </summary>
            FACE = 2
        };


        #region 公开属性
        /// <summary>
        ///  获取视线的颜色
        /// </summary>
        unsafe public Color Color
        {
            get
            {
                // Copied to a local so that the null check and the native call use the same
                // pointer.
                UGC.UGSkyline* pUGSkyline = m_pUGSkyline;
                if (pUGSkyline == null)
                {
                    throw (new ObjectDisposedException("Skyline", RS.GetString(RS.HasDisposed)));
                }
                return (SpaceConvertor.ToSystemColor(UGC.UGGeometry3DAPI.Instance.GetSkylineColor(pUGSkyline)));
            }
            // The setter stores the ARGB value reinterpreted as uint: Color.Red has ToArgb -65536
            // and is passed as 0xFFFF0000.
            set { UGC.UGGeometry3DAPI.Instance.SetSkylineColor(m_pUGSkyline, (uint)value.ToArgb()); }
        }

        /// <summary>
        /// 视角的方位角
        /// </summary>
        unsafe public double Direction
        {
            get
            {
                UGC.UGSkyline* pUGSkyline = m_pUGSkyline;
                if (pUGSkyline == null)
                {
                    throw (new ObjectDisposedException("Skyline", RS.GetString(RS.HasDisposed)));
                }
                return (UGC.UGGeometry3DAPI.Instance.GetSkylineDirection(pUGSkyline));
            }
            // The value is passed unchanged, and this property enforces no angle range.
            set { UGC.UGGeometry3DAPI.Instance.SetSkylineDirection(m_pUGSkyline, value); }
        }

        /// <summary>
        /// 视角的倾斜角度
        /// </summary>
        unsafe public double Pitch
        {
            get
            {
                UGC.UGSkyline* pUGSkyline = m_pUGSkyline;
                if (pUGSkyline == null)
                {
                    throw (new ObjectDisposedException("Skyline", RS.GetString(RS.HasDisposed)));
                }
                return (UGC.UGGeometry3DAPI.Instance.GetSkylinePitch(pUGSkyline));
            }
            // As with Direction, the value reaches the native side unchanged.
            set { UGC.UGGeometry3DAPI.Instance.SetSkylinePitch(m_pUGSkyline, value); }
        }

        /// <summary>
        /// 返回或者设置视角分析质量
        /// </summary>
        /// <seealso cref="AnalysisQuality"/>
        unsafe public AnalysisQuality Quality
        {
            get
            {
                UGC.UGSkyline* pUGSkyline = m_pUGSkyline;
                if (pUGSkyline == null)
                {
                    throw (new ObjectDisposedException("Skyline", RS.GetString(RS.HasDisposed)));
                }
                // Converted by numeric value between the managed AnalysisQuality and the native
                // enum, so both must use the same numbering.
                return (AnalysisQuality)(UGC.UGGeometry3DAPI.Instance.GetSkylineQuality(pUGSkyline));
            }
            set
            {
                UGC.UGSkyline* pUGSkyline = m_pUGSkyline;
                if (pUGSkyline == null)
                {
                    throw (new ObjectDisposedException("Skyline", RS.GetString(RS.HasDisposed)));
                }
                // The setter applies the same numeric cast in the other direction.
                UGC.UGGeometry3DAPI.Instance.SetSkylineQuality(pUGSkyline, (UGC.UGRenderObject.AnalysisQuality)value);
            }
        }


        /// <summary>
        /// 获取或设置视角分析结果的显示模式
        /// </summary>
        /// <seealso cref="Skyline.DisplayMode"/>
        unsafe public DisplayMode DisplayStyle
        {
            get
            {
                UGC.UGSkyline* pUGSkyline = m_pUGSkyline;
                if (pUGSkyline == null)
                {
                    throw (new ObjectDisposedException("Skyline", RS.GetString(RS.HasDisposed)));
                }
                // Native mode numbers map to DisplayMode by value: 1 reads as LINE and 2 as FACE.
                return (DisplayMode)(UGC.UGGeometry3DAPI.Instance.GetSkylineDisPlayMode(pUGSkyline));
            }
            set
            {
                UGC.UGSkyline* pUGSkyline = m_pUGSkyline;
                if (pUGSkyline == null)
                {
                    throw (new ObjectDisposedException("Skyline", RS.GetString(RS.HasDisposed)));
                }
                // Any int cast to DisplayMode is passed on, including values other than 1 or 2.
                UGC.UGGeometry3DAPI.Instance.SetSkylineDisPlayMode(pUGSkyline, (UGC.UGSkyline.DisplayMode)value);
            }
        }

        /// <summary>
        /// 返回或设置视角分析中是否剔除掉视域外的数据。
        /// </summary>
        unsafe public short InViewport
        {
            get
            {
                UGC.UGSkyline* pUGSkyline = m_pUGSkyline;
                if (pUGSkyline == null)
                {
                    throw (new ObjectDisposedException("Skyline", RS.GetString(RS.HasDisposed)));
                }
                return (UGC.UGGeometry3DAPI.Instance.GetSkylineFilterInViewport(pUGSkyline));
            }
            set
            {
                UGC.UGSkyline* pUGSkyline = m_pUGSkyline;
                if (pUGSkyline == null)
                {
                    throw (new ObjectDisposedException("Skyline", RS.GetString(RS.HasDisposed)));
                }
                // The short value is passed unchanged to the native filter.
                UGC.UGGeometry3DAPI.Instance.SetSkylineFilterInViewport(pUGSkyline, value);
            }
        }

        /// <summary>
        /// 获取或设置是否环视进行视角分析
        /// </summary>
        unsafe public bool LookAround
        {
            set
            {
                UGC.UGSkyline* pUGSkyline = m_pUGSkyline;
                if (pUGSkyline == null)
                {
                    throw (new ObjectDisposedException("Skyline", RS.GetString(RS.HasDisposed)));
                }
                // Booleans cross as a byte, 1 for true and 0 for false. The getter treats any
                // nonzero byte as true.
                UGC.UGGeometry3DAPI.Instance.SetSkylineLookAround(pUGSkyline, value ? (byte)1 : (byte)0);
            }
            get
            {
                UGC.UGSkyline* pUGSkyline = m_pUGSkyline;
                if (pUGSkyline == null)
                {
                    throw (new ObjectDisposedException("Skyline", RS.GetString(RS.HasDisposed)));
                }
                return (UGC.UGGeometry3DAPI.Instance.GetSkylineLookAround(pUGSkyline) != 0);
            }
        }

        /// <summary>
        /// 返回或者设置视角分析的搜索半径
        /// <para>
        /// 通过分析半径来控制分析的速度和精度，较小的值会提高分析的速度，
        /// 较大的值会提高分析结果的连续性和精度，但同时也会导致性能损失，
        /// 可以根据不同的精度需求设置适当的值。
        /// </para>
        /// </summary>
        unsafe public double Radius
        {
            set
            {
                UGC.UGSkyline* pUGSkyline = m_pUGSkyline;
                if (pUGSkyline == null)
                {
                    throw (new ObjectDisposedException("Skyline", RS.GetString(RS.HasDisposed)));
                }

                // Stored in single precision, so the getter can return a slightly different
                // double: 0.1 is stored as about 0.100000001.
                UGC.UGGeometry3DAPI.Instance.SetSkylineRadius(pUGSkyline, (float)value);
            }
            get
            {
                UGC.UGSkyline* pUGSkyline = m_pUGSkyline;
                if (pUGSkyline == null)
                {
                    throw (new ObjectDisposedException("Skyline", RS.GetString(RS.HasDisposed)));
                }
                return (UGC.UGGeometry3DAPI.Instance.GetSkylineRadius(pUGSkyline));
            }
        }

        #endregion

        #region 公开方法

        /// <summary>
        /// 设置指定位置的分析范围边界
        /// </summary>
        /// <param name="index"> 限制边界范围的索引 </param>
        /// <param name="pLimitBodyRegion3D"> 边界范围 </param>
        /// <seealso cref="Skyline.GetLimitBodyCount"/>
        /// <seealso cref="Skyline.RemoveAllLimitBodies"/>
        unsafe public void SetLimitBody(int index, GeoRegion3D pLimitBodyRegion3D)
        {
            // Disposal is checked before the region, so a disposed skyline throws even when the
            // region is null.
            if (m_pUGSkyline == null)
            {
                throw (new ObjectDisposedException("Skyline", RS.GetString(RS.HasDisposed)));
            }
            // A null region is ignored without error. The index is passed as given and is not
            // range-checked here.
            if (pLimitBodyRegion3D != null)
            {
                // The native geometry is cloned from the region's handle, and the native skyline
                // receives the clone.
                UGC.UGGeometry* pGeometry = (UGC.UGGeometry*)Module1.CloneNormalObjUGCType2FromGeometry((UGC.UGGeometry*)pLimitBodyRegion3D.ugcHandle);
                UGC.UGGeometry3DAPI.Instance.SetSkylineLimitBody(m_pUGSkyline, index, (UGC.UGGeoRegion3D*)pGeometry);
            }
        }

        /// <summary>
        /// 清除所有通过 SetLimitBody 设置的视角分析范围
        /// </summary>
        /// <seealso cref="Skyline.SetLimitBody"/>
        unsafe public void RemoveAllLimitBodies()
        {
            UGC.UGSkyline* pUGSkyline = m_pUGSkyline;
            if (pUGSkyline == null)
            {
                throw (new ObjectDisposedException("Skyline", RS.GetString(RS.HasDisposed)));
            }
            UGC.UGGeometry3DAPI.Instance.RemoveAllSkylineLimitBodies(pUGSkyline);
        }

        /// <summary>
        /// 获取视角分析的限制几何体数量
        /// </summary>
        /// <seealso cref="Skyline.SetLimitBody"/>
        /// <seealso cref="Skyline.RemoveAllLimitBodies"/>
        unsafe public int GetLimitBodyCount()
        {
            UGC.UGSkyline* pUGSkyline = m_pUGSkyline;
            if (pUGSkyline == null)
            {
                throw (new ObjectDisposedException("Skyline", RS.GetString(RS.HasDisposed)));
            }
            return (UGC.UGGeometry3DAPI.Instance.GetSkylineLimitBodyCount(pUGSkyline));
        }


        /// <summary>
        /// 设置是否显示视域体。
        /// </summary>
        /// <param name="visible"> 视域体是否可见 </param>
        unsafe public void SetViewerVisible(bool visible)
        {
            UGC.UGSkyline* pUGSkyline = m_pUGSkyline;
            if (pUGSkyline == null)
            {
                throw (new ObjectDisposedException("Skyline", RS.GetString(RS.HasDisposed)));
            }
            // Visibility is passed as byte 1 or 0, as in LookAround.
            UGC.UGGeometry3DAPI.Instance.SetSkylineViewerVisible(pUGSkyline, visible ? (byte)1 : (byte)0);
        }



        #endregion

        #region IDisposeable接口方法

        /// <summary>
        /// 释放视角分析时已分配的内存资源。
        /// </summary>
        /// <param name="disposing">
		/// <see cref="T:System.Boolean"/>
		/// 类型的值，表示是否释放 
		/// <see cref="T:SuperMap.Realspace.SpatialAnalyst.Skyline"/> 所有资源。
		/// </param>
        virtual protected void Dispose(bool disposing)
        {

            // Only an explicit Dispose releases the native object, and a false call does nothing.
            if (disposing)
            {
                DisposeUGCObject();
            }
        }
        /// <summary>
        /// 释放视角分析结果的所有资源。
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
