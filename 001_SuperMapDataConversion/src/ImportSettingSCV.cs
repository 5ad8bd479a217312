/*
 * ImportSettingSCV keeps its settings only in the native block behind m_pUGImportParams. Reset
 * hands both native blocks to Module1.cbw and then calls base.Reset, with no managed state of its
 * own to carry.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    ///  UGC.UGSCVImportParams直接导入参数。
    /// </summary>
    public unsafe partial class ImportSettingSCV : ImportSetting
    {
        internal unsafe void Reset(ImportSettingSCV importSettingSCV)
        {
            global::Module1.cbw(((UGC.UGSCVImportParams*)m_pUGImportParams), ((UGC.UGSCVImportParams*)(importSettingSCV.m_pUGImportParams)));
            base.Reset(importSettingSCV);
        }

        private void DisposeManagedResource()
        {
            // An explicit dispose of a non-disposable setting throws here, and base.Dispose(true)
            // then runs from the finally block in Dispose.
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
        }

        /// <summary>
        /// Empty, because this class holds no managed reference; the finalizer path therefore only
        /// runs base.Dispose(false).
        /// </summary>
        private void DisposeDependency()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManagedResource();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    DisposeDependency();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
