/*
 * Wraps a native slope-map render object in a managed, disposable class. Each property reads or
 * writes one setting of the object held in m_pUGSlopeMap through the UGC.SlopeMap entry points,
 * converting between managed and native forms on the way: bool to byte, enum casts, colors through
 * SpaceConvertor, and geometry and color tables through their ugcHandle pointers. The only shared
 * state is that pointer. Once Dispose clears it, every property access except reading
 * CoverageRegion throws ObjectDisposedException. The coverage region is also cached in a managed
 * field, so it can be read back without a native call.
 */
using System;
using System.ComponentModel;
using System.Text;
using SuperMap.Data;
using License = SuperMap.Data.License;
using SuperMap.Realspace;
using System.Drawing;

namespace SuperMap.Realspace.SpatialAnalyst
{
    #region 坡度图
    public partial class SlopeMap : IDisposable
    {
        Scene m_scene;
        
        /// <summary>
        /// Native slope-map object that every member forwards to. A null value is the disposed
        /// state: the guard at the top of each accessor tests it, and Dispose(true) sets it.
        /// Because it is internal, the rest of the assembly can reach the native object directly.
        /// </summary>
        internal unsafe UGC.UGSlopeMap* m_pUGSlopeMap;
        
        /// <summary>
        /// 绘制时图层的透明色
        /// </summary>
        public unsafe double Opacity
        {
            set
            {
                // The field is copied into a local once, so the null test and the native call
                // below use the same pointer value.
                UGC.UGSlopeMap* pUGSlopeMap = this.m_pUGSlopeMap;
                if (pUGSlopeMap == null)
                {
                    throw new ObjectDisposedException("SlopeMap", RS.GetString(RS.HasDisposed));
                }
                // The value goes to the native object unchanged; no range check is made here.
                UGC.SlopeMap.Method_put_Opacity(pUGSlopeMap, value);
            }
            get
            {
                UGC.UGSlopeMap* pUGSlopeMap = this.m_pUGSlopeMap;
                if (pUGSlopeMap == null)
                {
                    throw new ObjectDisposedException("SlopeMap", RS.GetString(RS.HasDisposed));
                }
                return UGC.SlopeMap.Method_get_Opacity(pUGSlopeMap);
            }
        }

        /// <summary>
        /// 坡度专题图覆盖的区域范围，覆盖范围不作区域外的坡度图绘制
        /// </summary>
        Geometry m_coverageRegion;
        /// <summary>
        /// The getter returns only the cached managed Geometry. It makes no disposal check and no
        /// native call, so it still answers after Dispose. It stays null until a non-null region
        /// has been assigned.
        /// </summary>
        public unsafe Geometry CoverageRegion
        {
            get { return m_coverageRegion; }
            set
            {
                if (this.m_pUGSlopeMap == null)
                {
                    throw new ObjectDisposedException("SlopeMap", RS.GetString(RS.HasDisposed));
                }
                // Assigning null is ignored: neither the native region nor the cached field
                // changes, so the previous region stays in effect and the region cannot be cleared
                // through this setter.
                if (value != null)
                {
                    // The native geometry pointer is taken from the managed object's handle and
                    // passed on. The managed object is cached only after the native call returns,
                    // so a call that throws leaves the cached value as it was.
                    UGC.UGGeometry* pUGGeometry = UGC.Geometry.Method_GetPtr(value.ugcHandle);
                    UGC.SlopeMap.Method_SetCoverageRegion(this.m_pUGSlopeMap, pUGGeometry);
                    m_coverageRegion = value;
                }
            }
        }

        /// <summary>
        /// 坡度图显示方式: 1: 按坡向面； 2:按坡向箭头，3: 按坡向面和箭头
        /// </summary>
        public enum DisplayMode
        {
            /// <summary>
            /// DisplayStyle casts between this enum and the native UGSlopeMap.DisplayMode by
            /// integer value, so these numbers are exactly what reaches the native side;
            /// renumbering changes the mode sent. Face_And_Arrow and its alias FaceArrow share the
            /// value 3, so a value of 3 may print under either name.
            /// </summary>
            Face = 1,
            Arrow = 2,
            Face_And_Arrow = 3
            ,
            // The name part 043 reads for face and arrow.
            FaceArrow = Face_And_Arrow
        }

        /// <summary>
        /// 绘制坡度图时用的显示方式
        /// </summary>
        public unsafe SlopeMap.DisplayMode DisplayStyle
        {
            set
            {
                UGC.UGSlopeMap* pUGSlopeMap = this.m_pUGSlopeMap;
                if (pUGSlopeMap == null)
                {
                    throw new ObjectDisposedException("SlopeMap", RS.GetString(RS.HasDisposed));
                }
                // A plain cast with no range check: a value outside 1 to 3 is handed to the native
                // call as is.
                UGC.SlopeMap.Method_put_DisplayStyle(pUGSlopeMap, (UGC.UGSlopeMap.DisplayMode)value);
            }
            get
            {
                UGC.UGSlopeMap* pUGSlopeMap = this.m_pUGSlopeMap;
                if (pUGSlopeMap == null)
                {
                    throw new ObjectDisposedException("SlopeMap", RS.GetString(RS.HasDisposed));
                }
                // If the native side holds a number with no named member, the result is an unnamed
                // DisplayMode value, not an exception.
                return (SlopeMap.DisplayMode)(UGC.SlopeMap.Method_get_DisplayStyle(pUGSlopeMap));
            }
        }

        /// <summary>
        /// 坡度图绘制的最小坡度值
        /// </summary>
        public unsafe double MinVisibleSlope
        {
            set
            {
                UGC.UGSlopeMap* pUGSlopeMap = this.m_pUGSlopeMap;
                if (pUGSlopeMap == null)
                {
                    throw new ObjectDisposedException("ContourMap", RS.GetString(RS.HasDisposed));
                }
                // The minimum and maximum are set independently; nothing here checks that the
                // minimum is not above MaxVisibleSlope.
                UGC.SlopeMap.Method_put_MinVisibleSlope(pUGSlopeMap, value);
            }
            get
            {
                UGC.UGSlopeMap* pUGSlopeMap = this.m_pUGSlopeMap;
                if (pUGSlopeMap == null)
                {
                    throw new ObjectDisposedException("ContourMap", RS.GetString(RS.HasDisposed));
                }
                return UGC.SlopeMap.Method_get_MinVisibleSlope(pUGSlopeMap);
            }
        }
        /// <summary>
        /// 坡度图绘制的最大坡度值
        /// </summary>
        public unsafe double MaxVisibleSlope
        {
            set
            {
                UGC.UGSlopeMap* pUGSlopeMap = this.m_pUGSlopeMap;
                if (pUGSlopeMap == null)
                {
                    throw new ObjectDisposedException("ContourMap", RS.GetString(RS.HasDisposed));
                }
                UGC.SlopeMap.Method_put_MaxVisibleSlope(pUGSlopeMap, value);
            }
            get
            {
                UGC.UGSlopeMap* pUGSlopeMap = this.m_pUGSlopeMap;
                if (pUGSlopeMap == null)
                {
                    throw new ObjectDisposedException("ContourMap", RS.GetString(RS.HasDisposed));
                }
                return UGC.SlopeMap.Method_get_MaxVisibleSlope(pUGSlopeMap);
            }
        }

        /// <summary>
        /// 绘制坡度图时用的颜色风格
        /// </summary>
        public unsafe SuperMap.Data.ColorDictionary ColorDictTable
        {
            set
            {
                if (m_pUGSlopeMap == null)
                {
                    throw new ObjectDisposedException("SlopeMap", RS.GetString(RS.HasDisposed));
                }
                // value is dereferenced for its handle without a null test, so assigning null
                // throws NullReferenceException before any native call is made.
                UGC.SlopeMap.Method_put_ColorDictTable(m_pUGSlopeMap, (OGDC.OgdcColorDictTable*)value.ugcHandle);
            }
            get
            {
                if (m_pUGSlopeMap == null)
                {
                    throw new ObjectDisposedException("SlopeMap", RS.GetString(RS.HasDisposed));
                }
                // Each read creates a new managed ColorDictionary and passes its handle, together
                // with the native table, to Method_GetColorDictTable. Two reads therefore return
                // two distinct objects.
                SuperMap.Data.ColorDictionary colorDictionary = SuperMap.Data.ColorDictionary.CreateObjectsManagedInstance();
                UGC.SlopeMap.Method_GetColorDictTable(UGC.SlopeMap.Method_get_ColorDictTable(m_pUGSlopeMap), (OGDC.OgdcColorDictTable*)colorDictionary.ugcHandle);
                return colorDictionary;
            }
        }

        /// <summary>
        /// 坡度图的边界线类型是否可见
        /// </summary>
        public unsafe bool BorderVisible
        {
            set
            {
                UGC.UGSlopeMap* pUGSlopeMap = this.m_pUGSlopeMap;
                if (pUGSlopeMap == null)
                {
                    throw new ObjectDisposedException("SlopeMap", RS.GetString(RS.HasDisposed));
                }
                // The native API takes the flag as a byte: true is sent as 1 and false as 0.
                UGC.SlopeMap.Method_put_BorderVisible(pUGSlopeMap, value ? (byte)1 : (byte)0);
            }
            get
            {
                UGC.UGSlopeMap* pUGSlopeMap = this.m_pUGSlopeMap;
                if (pUGSlopeMap == null)
                {
                    throw new ObjectDisposedException("SlopeMap", RS.GetString(RS.HasDisposed));
                }
                // Any nonzero byte reads as true, not only 1.
                return UGC.SlopeMap.Method_get_BorderVisible(pUGSlopeMap) != 0;
            }
        }
        /// <summary>
        /// 绘制坡度图时用的边界线类型的颜色值
        /// </summary>
        public unsafe System.Drawing.Color BorderColor
        {
            get
            {
                UGC.UGSlopeMap* pUGSlopeMap = this.m_pUGSlopeMap;
                if (pUGSlopeMap == null)
                {
                    throw new ObjectDisposedException("SlopeMap", RS.GetString(RS.HasDisposed));
                }
                // Read-only here. The native getter returns a pointer to the color, which is
                // dereferenced and converted. The result is a System.Drawing.Color value copy, so
                // changing it does not alter the map.
                return SpaceConvertor.ToSystemColor(*UGC.SlopeMap.Method_get_BorderColor(pUGSlopeMap));
            }
        }

        /// <summary>
        /// 坡度箭头是否移动
        /// </summary>
        public unsafe bool ArrowMove
        {
            set
            {
                UGC.UGSlopeMap* pUGSlopeMap = this.m_pUGSlopeMap;
                if (pUGSlopeMap == null)
                {
                    throw new ObjectDisposedException("SlopeMap", RS.GetString(RS.HasDisposed));
                }
                // Uses the same byte encoding as BorderVisible: 1 for true, 0 for false, and any
                // nonzero value reads back as true.
                UGC.SlopeMap.Method_put_ArrowMove(pUGSlopeMap, value ? (byte)1 : (byte)0);
            }
            get
            {
                UGC.UGSlopeMap* pUGSlopeMap = this.m_pUGSlopeMap;
                if (pUGSlopeMap == null)
                {
                    throw new ObjectDisposedException("SlopeMap", RS.GetString(RS.HasDisposed));
                }
                return UGC.SlopeMap.Method_get_ArrowMove(pUGSlopeMap) != 0;
            }
        }

        /// <summary>
        /// The only step is setting the native pointer to null, and only when disposing is true; a
        /// call with false does nothing. Afterwards, the null checks in the accessors make further
        /// use throw ObjectDisposedException. A repeated call finds the pointer already null.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.m_pUGSlopeMap = null;
            }
        }

        #region IDisposable 成员

        public void Dispose()
        {
            this.Dispose(true);
            // Finalization is suppressed because disposal has already run through Dispose(true).
            GC.SuppressFinalize(this);            
        }

        #endregion

        #region License相关

        private static License sm_license;

        #endregion
    }
    #endregion 
}
