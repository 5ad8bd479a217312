/*
 * Wraps a native ruler line pointer and exposes its direction. Once ClearHandle sets the pointer
 * to null, Type throws ObjectDisposedException, and RulerLines.AddRange reads ugcHandle to reject
 * such an instance. Disposal goes through Dispose(bool), where only the disposing path checks
 * m_isDisposable.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SuperMap.Layout
{
    /// <summary>
    /// 标尺线类
    /// </summary>
    public partial class RulerLine : IDisposable
    {
        /// <summary>
        /// The native object this wrapper reads and writes. Null means the wrapper is detached.
        /// </summary>
        private unsafe UGC.UGRulerLine* m_pUGRulerLine;
        /// <summary>
        /// Defaults to false, and CreateUGCManagedInstance sets it to false explicitly. While it is
        /// false, Dispose() throws InvalidOperationException instead of releasing anything.
        /// </summary>
        private bool m_isDisposable;

        private unsafe RulerLine(UGC.UGRulerLine* pUGRulerLine)
        {
            this.m_pUGRulerLine = pUGRulerLine;
        }

        /// <summary>
        /// Wraps an existing native line and marks the wrapper as not disposable, so a later
        /// Dispose() call on it throws.
        /// </summary>
        internal unsafe static RulerLine CreateUGCManagedInstance(UGC.UGRulerLine* pUGRulerLine)
        {
            RulerLine line = new RulerLine(pUGRulerLine);
            line.m_isDisposable = false;
            return line;
        }

        internal unsafe UGC.UGRulerLine* ugcHandle
        {
            get
            {
                return this.m_pUGRulerLine;
            }
        }

        /// <summary>
        /// Detaches the wrapper without releasing the native object. Later Type access then throws
        /// ObjectDisposedException.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            this.m_pUGRulerLine = (UGC.UGRulerLine*)0;
        }

        private void DisposeChecked()
        {
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(SuperMap.Data.RS.GetString(SuperMap.Data.RS.CannotDispose));
            }
            this.baau();
        }

        /// <summary>
        /// 获取或设置标尺线的方向
        /// </summary>
        public unsafe RulerLineType Type
        {
            get
            {
                UGC.UGRulerLine* pUGRulerLine = this.m_pUGRulerLine;
                if (pUGRulerLine == null)
                {
                    throw new ObjectDisposedException("RulerLine", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Any non-zero native value reads as Vertical, and zero reads as Horizontal.
                return (UGC.UGRulerLine.GetRulerType(pUGRulerLine) != 0) ? RulerLineType.Vertical : RulerLineType.Horizontal;
            }
            set
            {
                if (this.m_pUGRulerLine == null)
                {
                    throw new ObjectDisposedException("RulerLine", SuperMap.Data.RS.GetString(SuperMap.Data.RS.HasDisposed));
                }
                // Rejects an undefined value cast to RulerLineType before anything reaches native
                // code.
                if (!Enum.IsDefined(typeof(RulerLineType), value))
                {
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(RulerLineType));
                }
                bool isVertical = value == RulerLineType.Vertical;
                UGC.UGRulerLine.SetRulerType(this.m_pUGRulerLine, isVertical ? ((byte)1) : ((byte)0));
            }
        }

        /// <summary>
        /// 释放由 RulerLine 占用的资源。
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // When disposing is true, the call passes the m_isDisposable check first. When it is
            // false, it skips that check.
            if (disposing)
            {
                this.DisposeChecked();
            }
            else
            {
                this.baau();
            }
        }

        /// <summary>
        /// 释放由 RulerLine 占用的资源。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // This line is reached only if Dispose(true) did not throw. It stops a later finalizer
            // run for this object.
            GC.SuppressFinalize(this);
        }

    }
}
