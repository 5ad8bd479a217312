/*
 * Wraps one native symbol label of a label table as a managed cell that exposes its parent
 * ThemeLabel and a GeoStyle. After checking that the native pointer is still set, Style reads
 * return the cached m_style object and Style writes copy the given style into it with Reset.
 * ClearHandle detaches and drops the cached style.
 */
using System;
using System.Text;
using System.Runtime;
using SuperMap.Data;

namespace SuperMap.Mapping
{
	/// <summary>
	/// <para>${mapping_LabelMatrixSymbolCell_DocumentComment}</para>
	/// </summary>
	public unsafe partial class LabelMatrixSymbolCell: IDisposable
    {
        internal UGC.UGThemeLabel* ugcHandle
        {
            get
            {
                return m_pThemeLabel;
            }
        }
        internal void SetParent(ThemeLabel parent)
        {
            m_parent = parent;
        }
        /// <summary>
        /// Only the cached style is detached and dropped; m_pThemeLabel is not changed here.
        /// </summary>
        internal void ClearHandle()
        {
            GeoStyle style = m_style;
            if (style != null)
            {
                style.ClearHandle();
                m_style = null;
            }
        }
        internal static LabelMatrixSymbolCell CreateUGCManagedInstance(UGC.UGThemeLabel* pThemeLabel)
        {
            return new LabelMatrixSymbolCell(pThemeLabel);
        }

        #region Construction and Destruction
        /// <summary>
        /// <para>${mapping_LabelMatrix_dispose_Description}</para>
        /// </summary> 
        /// <param name="disposing">${core_dispose_Title}</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeManagedObject();
            }
            else
            {
                DisposeUnmanagedObject();
            }
        }
        /// <summary>
        /// <para>${core_dispose_Title}</para>
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Throws InvalidOperationException whenever m_isDisposable is false, before any native
        /// cleanup.
        /// </summary>
        private void DisposeManagedObject()
        {
            if (!m_isDisposable)
            {
                throw new System.InvalidOperationException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.CannotDispose));
            }

            DisposeUnmanagedObject();
        }

        #endregion

        #region Public Property
        /// <summary>
        /// <para>${mapping_LabelMatrixSymbolCell_attribute_Parent_Description}</para>
        /// <para></para>
        /// </summary>
        public ThemeLabel Parent
        {
            get
            {
                if (m_pThemeLabel == null)
                {
                    throw new System.ObjectDisposedException("LabelMatrixSymbolCell", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return m_parent;
            }
        }
        /// <summary>
        /// <para>${mapping_LabelMatrixSymbolCell_attribute_SymbolStyle_Description}</para>
        /// <para></para>
        /// </summary>
        public GeoStyle Style
        {
            get
            {
                if (m_pThemeLabel == null)
                {
                    throw new System.ObjectDisposedException("LabelMatrixSymbolCell", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Returns the cached object itself, so changes made to it act on this cell's
                // style. It is null after ClearHandle.
                return m_style;

            }
            set
            {
                if (m_pThemeLabel == null)
                {
                    throw new System.ObjectDisposedException("LabelMatrixSymbolCell", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Copies into the existing m_style with Reset instead of replacing it. References
                // handed out earlier by the getter therefore keep pointing at the cell's style.
                m_style.Reset(value);
            }
        }
        #endregion
        #region Private Attribute
        private unsafe UGC.UGThemeLabel* m_pThemeLabel;
        private ThemeLabel m_parent;
        /// <summary>
        /// Cached style: Style writes copy into it and ClearHandle sets it to null.
        /// </summary>
        private GeoStyle m_style;
        private bool m_isDisposable;
        #endregion
    }
}
