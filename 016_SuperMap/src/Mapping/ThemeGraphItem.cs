/*
 * Wraps a native graph-theme item pointer for managed callers. CreateUGCManagedInstance builds
 * wrappers with the disposable flag false. ClearHandle detaches the wrapper together with its
 * cached style and range wrappers, so later access to UniformStyle reports the object as disposed.
 * UniformStyle returns a cached GeoStyle and updates that object in place instead of replacing it.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using UGC;
using SuperMap.Data;

using System.Linq;

namespace SuperMap.Mapping
{
    /// <summary>
    /// 统计专题图子项
    /// </summary>
    public partial class ThemeGraphItem : IDisposable
    {
        private unsafe UGC.UGGraphItem* m_pUGGraphItem;
        private bool m_isDisposable;
        private ThemeRange m_themeRange;
        private GeoStyle m_geoStyle;

        #region Internal Constructors

        private unsafe ThemeGraphItem(UGC.UGGraphItem* pUGGraphItem, bool disposable)
        {
            m_pUGGraphItem = pUGGraphItem;

            // The disposable flag is handed to InitializeManagedFields, which completes setup
            // after the pointer is stored.
            InitializeManagedFields(disposable);
        }

        #endregion

        #region Internal Properties

        internal unsafe UGC.UGGraphItem* ugcHandle
        {
            get
            {
                return m_pUGGraphItem;
            }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// This passes false as the disposable flag to the private constructor.
        /// </summary>
        internal static unsafe ThemeGraphItem CreateUGCManagedInstance(UGC.UGGraphItem* pUGGraphItem)
        {
            return new ThemeGraphItem(pUGGraphItem, false);
        }

        /// <summary>
        /// The child wrappers are cleared before this wrapper's own pointer is nulled. Afterwards
        /// UniformStyle throws ObjectDisposedException because it tests m_pUGGraphItem.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            if (m_geoStyle != null)
            {
                m_geoStyle.ClearHandle();
                m_geoStyle = null;
            }

            if (m_themeRange != null)
            {
                m_themeRange.ClearHandle();
                m_themeRange = null;
            }

            m_pUGGraphItem = null;
        }

        #endregion

        #region IDisposable Members
 

        /// <summary>
        /// 释放该实例占用的非托管内存资源。
        /// </summary>
        void InternalDispose()
        {
            // When the wrapper is not disposable, an explicit dispose ends here with
            // InvalidOperationException.
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
            InternalDisposeImpl();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// 用于单值统计专题图的风格。
        /// </summary>
        public unsafe GeoStyle UniformStyle
        {
            get
            {
                if (m_pUGGraphItem == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name,
                        RS.GetString(RS.HasDisposed));
                }

                return m_geoStyle;
            }
            set
            {
                if (m_pUGGraphItem == null)
                {
                    throw new ObjectDisposedException(this.GetType().Name,
                        RS.GetString(RS.HasDisposed));
                }

                if (value.ugcHandle == null)
                {
                    throw new ObjectDisposedException("value",
                        RS.GetString(RS.HasDisposed));
                }

                // Reset is called on the held wrapper rather than reassigning m_geoStyle. Callers
                // that kept the GeoStyle returned by the getter therefore still hold the object
                // this property returns.
                m_geoStyle.Reset(value);
            }
        }

        #endregion

        /// <summary>
        /// 获取有关 ThemeGraphItem 对象的描述信息。
        /// </summary>
        /// <returns>ThemeGraphItem 对象的描述信息。</returns>
        public override string ToString()
        {
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();

            strBuilder.Append("{Caption=\"");
            // Both values are wrapped in quotes, e.g. {Caption="A",GraphExpression="Pop"}.
            strBuilder.Append(this.Caption);

            strBuilder.Append("\",GraphExpression=\"");
            strBuilder.Append(this.GraphExpression);

            strBuilder.Append("\"}");

            return strBuilder.ToString();
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // There is no finally block here, so when the ownership check throws, nothing is
            // released.
            if (disposing)
            {
                InternalDispose();
            }
            else
            {
                InternalDisposeImpl();
            }
        }

        #region IDisposable 成员

        public void Dispose()
        {
            // If Dispose(true) throws, the call to GC.SuppressFinalize is skipped.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
