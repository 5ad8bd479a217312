/*
 * Exposes the settings of a native view-dome render object through a disposable managed wrapper.
 * Each property reads or writes one value on the object in m_pUGViewDome through the UGC.ViewDome
 * entry points. The managed enums DisplayMode, ViewDomeType and AnalysisQuality are cast to and
 * from their native counterparts by integer value, and native colors are converted with
 * SpaceConvertor. The two colors are read-only here, while radius, quality, dome type and display
 * style can also be set. Dispose clears the pointer; after that every property throws
 * ObjectDisposedException and the internal ugcHandle returns null.
 */
using System;
using System.Text;
using System.Drawing;
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Realspace.SpatialAnalyst
{
    public class ViewDome : IDisposable
    {
        Scene m_scene;
        /// <summary>
        /// Native view-dome object. Null marks the disposed state and is what each property guard
        /// tests. ugcHandle hands this same pointer to other code in the assembly.
        /// </summary>
        internal unsafe UGC.UGViewDome* m_pUGViewDome;

        #region 圆顶图类型
        /// <summary>
        /// 圆顶图显示类型
        /// </summary>
        public enum DisplayMode
        {
            /// <summary>
            /// 线
            /// </summary>
            LINE = 0,
            /// <summary>
            /// 面
            /// </summary>
            FACE = 1,
            /// <summary>
            /// 面加线
            /// </summary>
            FACELINE = 2
        }

        /// <summary>
        /// 圆顶图类型
        /// </summary>
        public enum ViewDomeType
        {
            /// <summary>
            /// 可见圆顶
            /// </summary>
            VISIBLEDOME = 0,
            /// <summary>
            /// 隐藏圆顶
            /// </summary>
            HIDDENDOME = 1,
        }


        /// <summary>
        /// 圆顶图显示色
        /// </summary>
        public unsafe System.Drawing.Color ViewDomeColor
        {
            get
            {
                // The field is read into a local once, so the null test and the native call see
                // the same pointer.
                UGC.UGViewDome* pUGViewDome = this.m_pUGViewDome;
                if (pUGViewDome == null)
                {
                    throw new ObjectDisposedException("ViewDome", RS.GetString(RS.HasDisposed));   
                }
                // The native getter returns a pointer to its color. It is dereferenced and
                // converted, so the caller gets an independent System.Drawing.Color value.
                return SpaceConvertor.ToSystemColor(*UGC.ViewDome.Method_get_ViewDomeColor(pUGViewDome));
            }
        }
        /// <summary>
        /// 圆顶图的线显示色
        /// </summary>
        public unsafe System.Drawing.Color ViewDomeLineColor
        {
            get
            {
                UGC.UGViewDome* pUGViewDome = this.m_pUGViewDome;
                if (pUGViewDome == null)
                {
                    throw new ObjectDisposedException("ViewDome", RS.GetString(RS.HasDisposed));
                }
                // Line color is stored separately from the face color above, so the two are read
                // independently.
                return SpaceConvertor.ToSystemColor(*UGC.ViewDome.Method_get_ViewDomeLineColor(pUGViewDome));
            }
        }
        /// <summary>
        /// 圆顶半径
        /// </summary>
        public unsafe double Distance
        {
            get
            {
                UGC.UGViewDome* pUGViewDome = this.m_pUGViewDome;
                if (pUGViewDome == null)
                {
                    throw new ObjectDisposedException("ViewDome", RS.GetString(RS.HasDisposed));
                }
                // The radius is read straight from the native object. The setter below passes
                // values through without a range check, so zero or negative radii reach the native
                // side unchanged.
                return UGC.ViewDome.Method_get_Distance(pUGViewDome);
            }
            set
            {
                UGC.UGViewDome* pUGViewDome = this.m_pUGViewDome;
                if (pUGViewDome == null)
                {
                    throw new ObjectDisposedException("ViewDome", RS.GetString(RS.HasDisposed));
                }
                UGC.ViewDome.Method_put_Distance(pUGViewDome, value);
            }
        }
        /// <summary>
        /// 绘制的质量
        /// </summary>
        public unsafe AnalysisQuality Quality
        {
            get
            {
                UGC.UGViewDome* pUGViewDome = this.m_pUGViewDome;
                if (pUGViewDome == null)
                {
                    throw new ObjectDisposedException("ViewDome", RS.GetString(RS.HasDisposed));
                }
                // Casts the native quality value to the managed AnalysisQuality by number. Both
                // enums must keep the same numbering for the result to name the right level.
                return (AnalysisQuality)UGC.ViewDome.Method_get_Quality(pUGViewDome);
            }
            set
            {
                UGC.UGViewDome* pUGViewDome = this.m_pUGViewDome;
                if (pUGViewDome == null)
                {
                    throw new ObjectDisposedException("ViewDome", RS.GetString(RS.HasDisposed));
                }
                // The managed level is cast to the native render-object quality enum by number,
                // with no range check.
                UGC.ViewDome.Method_put_Quality(pUGViewDome, (UGC.UGRenderObject.AnalysisQuality)value);
            }
        }

        /// <summary>
        /// 圆顶图的类型
        /// </summary>
        public unsafe ViewDomeType DomeType
        {
            get
            {
                UGC.UGViewDome* pUGViewDome = this.m_pUGViewDome;
                if (pUGViewDome == null)
                {
                    throw new ObjectDisposedException("ViewDome", RS.GetString(RS.HasDisposed));
                }
                // The native dome type maps by number: 0 is VISIBLEDOME and 1 is HIDDENDOME. Any
                // other native value comes back as an unnamed ViewDomeType.
                return (ViewDomeType)UGC.ViewDome.Method_get_DomeType(pUGViewDome);
            }
            set
            {
                UGC.UGViewDome* pUGViewDome = this.m_pUGViewDome;
                if (pUGViewDome == null)
                {
                    throw new ObjectDisposedException("ViewDome", RS.GetString(RS.HasDisposed));
                }
                UGC.ViewDome.Method_put_DomeType(pUGViewDome, (UGC.UGViewDome.UGDomeType)value);
            }
        }
        /// <summary>
        /// 圆顶图的显示类型
        /// </summary>
        public unsafe DisplayMode DisplayStyle
        {
            get
            {
                UGC.UGViewDome* pUGViewDome = this.m_pUGViewDome;
                if (pUGViewDome == null)
                {
                    throw new ObjectDisposedException("ViewDome", RS.GetString(RS.HasDisposed));
                }
                // By number, 0 is LINE, 1 is FACE and 2 is FACELINE; other native values return as
                // unnamed DisplayMode values.
                return (DisplayMode)UGC.ViewDome.Method_get_DisplayStyle(pUGViewDome);
            }
            set
            {
                UGC.UGViewDome* pUGViewDome = this.m_pUGViewDome;
                if (pUGViewDome == null)
                {
                    throw new ObjectDisposedException("ViewDome", RS.GetString(RS.HasDisposed));
                }
                // No validation before the cast: a DisplayMode outside 0 to 2 is handed to the
                // native call unchanged.
                UGC.ViewDome.Method_put_DisplayStyle(pUGViewDome, (UGC.UGViewDome.UGDisplayMode)value);
            }
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Gives assembly code the raw native pointer without the disposal check that the public
        /// properties make. Callers get null after Dispose and must test for it themselves.
        /// </summary>
        internal unsafe UGC.UGViewDome* ugcHandle
        {
            get
            {
                return this.m_pUGViewDome;
            }
        }

        /// <summary>
        /// Sets the pointer to null when disposing is true and does nothing otherwise. A repeated
        /// call finds the pointer already null.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.m_pUGViewDome = null;
            }
        }

        #region IDisposable 成员

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #endregion

        #region License相关

        private static License sm_license;

        #endregion

    }
}
