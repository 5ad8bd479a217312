/*
 * Wraps one native image label of a label table as a managed cell. Its size flag, width, height
 * and rotation are read and written directly on the native object. Instances come from
 * CreateUGCManagedInstance, which makes them non-disposable by callers. Each public property first
 * checks that the native pointer is still set, so after ClearHandle every property, Parent
 * included, throws ObjectDisposedException.
 */
using System;
using System.Text;
using System.Runtime;
using System.Runtime.InteropServices;
using SuperMap.Data;

namespace SuperMap.Mapping
{
	/// <summary>
	/// <para>${mapping_LabelMatrixImageCell_DocumentComment}</para>
	/// </summary>
	public unsafe partial class LabelMatrixImageCell: IDisposable
	{
        private LabelMatrixImageCell(UGC.UGThemeLabel* pThemeLabel)
        {
            m_pThemeLabel = pThemeLabel;
            // Runs on every construction, so building a wrapper always passes UGLabelType.tlImage
            // to Module1.bqge for the wrapped native label.
            Module1.bqge(pThemeLabel, UGC.UGThemeLabel.UGLabelType.tlImage);
        }

        internal UGC.UGThemeLabel* ugcHandle
        {
            get
            {
                return m_pThemeLabel;
            }
        }
        /// <summary>
        /// Stores the ThemeLabel later returned by Parent. It is not checked for null and the
        /// native label is not touched.
        /// </summary>
        internal void SetParent(ThemeLabel parent)
        {
            m_parent = parent;
        }
        /// <summary>
        /// Only the pointer is dropped, and the native label is not freed here. m_parent stays set,
        /// but Parent still throws because it checks the pointer.
        /// </summary>
        internal void ClearHandle()
        {
            m_pThemeLabel = null;
        }
        internal static LabelMatrixImageCell CreateUGCManagedInstance(UGC.UGThemeLabel* pThemeLabel)
        {
            // m_isDisposable is false for each instance made here, so Dispose() throws
            // InvalidOperationException instead of reaching DisposeUnmanagedObject.
            LabelMatrixImageCell cell = new LabelMatrixImageCell(pThemeLabel);
            cell.m_isDisposable = false;
            return cell;
        }

        #region Construction and Destruction
        /// <summary>
        /// <para>${mapping_LabelMatrix_dispose_Description}</para>
        /// </summary> 
        /// <param name="disposing">${core_dispose_Title}</param>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // With disposing true the call goes through the m_isDisposable guard; with disposing
            // false it skips the guard.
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
        /// <para>${mapping_LabelMatrixImageCell_attribute_Parent_Description}</para>
        /// <para></para>
        /// </summary>
        public ThemeLabel Parent
        {
            get
            {
                if (m_pThemeLabel == null)
                {
                    throw new System.ObjectDisposedException("LabelMatrixImageCell", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                return m_parent;
            }
        }

        /// <summary>
        /// <para>${mapping_LabelMatrixImageCell_attribute_IsSizeFixed_Description}</para>
        /// </summary>
        public bool IsSizeFixed
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                UGC.UGThemeLabel* pUGImageLabel = m_pThemeLabel;
                if (pUGImageLabel == null)
                {
                    throw new System.ObjectDisposedException("LabelMatrixImageCell", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Any non-zero value from the native getter reads as true.
                return Module1.bqgr(pUGImageLabel) != 0;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                UGC.UGThemeLabel* pUGImageLabel = m_pThemeLabel;
                if (pUGImageLabel == null)
                {
                    throw new System.ObjectDisposedException("LabelMatrixImageCell", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // true is written as 1 and false as 0.
                Module1.bqgq(pUGImageLabel, (byte)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// <para>${mapping_LabelMatrixImageCell_attribute_Width_Description}</para>
        ///</summary>
        public double Width
        {
            get
            {
                UGC.UGThemeLabel* pUGImageLabel = m_pThemeLabel;
                if (pUGImageLabel == null)
                {
                    throw new System.ObjectDisposedException("LabelMatrixImageCell", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // Reads use Module1.bqgp while writes use SetImageLabelWidth. Values pass through
                // unchanged, with no range check in this wrapper.
                return Module1.bqgp(pUGImageLabel);
            }
            set
            {
                UGC.UGThemeLabel* pUGImageLabel = m_pThemeLabel;
                if (pUGImageLabel == null)
                {
                    throw new System.ObjectDisposedException("LabelMatrixImageCell", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                Module1.SetImageLabelWidth(pUGImageLabel, value);
            }
        }

        /// <summary>
        /// <para>${mapping_LabelMatrixImageCell_attribute_Height_Description}</para>
        ///</summary>
        public double Height
        {
            get
            {
                UGC.UGThemeLabel* pUGImageLabel = m_pThemeLabel;
                if (pUGImageLabel == null)
                {
                    throw new System.ObjectDisposedException("LabelMatrixImageCell", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // Height follows the same pattern as Width: Module1.bqgn reads it and
                // SetImageLabelHeight writes it.
                return Module1.bqgn(pUGImageLabel);
            }
            set
            {
                UGC.UGThemeLabel* pUGImageLabel = m_pThemeLabel;
                if (pUGImageLabel == null)
                {
                    throw new System.ObjectDisposedException("LabelMatrixImageCell", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                Module1.SetImageLabelHeight(pUGImageLabel, value);
            }
        }

        /// <summary>
        /// <para>${mapping_LabelMatrixImageCell_attribute_Rotation_Description}</para>
        ///</summary>
        public double Rotation
        {
            get
            {
                UGC.UGThemeLabel* pUGImageLabel = m_pThemeLabel;
                if (pUGImageLabel == null)
                {
                    throw new System.ObjectDisposedException("LabelMatrixImageCell", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                // Rotation is passed to and from the native label as it is, with no unit
                // conversion or normalisation in this wrapper.
                return Module1.bqgt(pUGImageLabel);
            }
            set
            {
                UGC.UGThemeLabel* pUGImageLabel = m_pThemeLabel;
                if (pUGImageLabel == null)
                {
                    throw new System.ObjectDisposedException("LabelMatrixImageCell", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }

                Module1.SetImageLabelRotation(pUGImageLabel, value);
            }
        }

        #endregion

        #region Private Attribute
        /// <summary>
        /// Null means cleared, and every public property tests this before use.
        /// </summary>
        private unsafe UGC.UGThemeLabel* m_pThemeLabel;
        private ThemeLabel m_parent;
        /// <summary>
        /// CreateUGCManagedInstance sets this to false, and DisposeManagedObject throws while it is
        /// false.
        /// </summary>
        private bool m_isDisposable;
        #endregion
    }
}
