/*
 * Wraps a native map overlap-display options object held by pointer and exposes six boolean
 * switches. Each getter and setter first calls CheckIsNotDisposed to confirm the pointer is
 * non-null, then forwards to NativeMethods. The private constructor stores the pointer once and
 * ClearHandle drops it; after that every property throws ObjectDisposedException, while ugcHandle
 * simply returns null. An ownership flag set at construction decides whether an explicit Dispose
 * may proceed or must throw InvalidOperationException.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

using SuperMap.Data;

namespace SuperMap.Mapping
{
    /// <summary>
    /// MapOverlapDisplayedOptions 类表示地图对象的压盖显示选项。
    /// </summary>
    public partial class MapOverlapDisplayedOptions : IDisposable
    {
        /// <summary>
        /// Native object that every property reads and writes. A null value means the wrapper was
        /// cleared, and each accessor checks for it before crossing into native code.
        /// </summary>
        private unsafe UGC.UGMapOverlapDisplayedOptions* m_pMapOverlapDisplayedOptions;
        /// <summary>
        /// Fixed at construction. It decides whether an explicit Dispose reaches the release helper
        /// or throws, and whether Dispose(false) does anything at all.
        /// </summary>
        private bool m_isDisposable;
        private unsafe MapOverlapDisplayedOptions(UGC.UGMapOverlapDisplayedOptions* pUGMapOverlapDisplayedOptions, bool isDisposable)
		{
            m_pMapOverlapDisplayedOptions = pUGMapOverlapDisplayedOptions;
			m_isDisposable = isDisposable;
		}

        /// <summary>
        /// Guard that opens every property accessor. Once ClearHandle has nulled the pointer, any
        /// access becomes ObjectDisposedException instead of a native call through null.
        /// </summary>
        private unsafe void CheckIsNotDisposed()
		{
			if (m_pMapOverlapDisplayedOptions == null)
			{
				throw new ObjectDisposedException("MapOverlapDisplayedOptions", RS.GetString(RS.HasDisposed));
			}
		}
		/// <summary>
		/// Raw pointer for internal callers. Unlike the properties it skips CheckIsNotDisposed, so
		/// after ClearHandle it returns null rather than throwing.
		/// </summary>
		internal unsafe UGC.UGMapOverlapDisplayedOptions* ugcHandle
		{
			get
			{
				return m_pMapOverlapDisplayedOptions;
			}
		}
        /// <summary>
        /// Forgets the pointer without making any native call. From then on each property throws
        /// ObjectDisposedException.
        /// </summary>
        internal unsafe void ClearHandle()
        {
            m_pMapOverlapDisplayedOptions = null;
        }
        /// <summary>
        /// Builds a non-owning wrapper (isDisposable false). An explicit Dispose on it throws
        /// InvalidOperationException, and Dispose(false) leaves the native object untouched.
        /// </summary>
        internal static unsafe MapOverlapDisplayedOptions CreateUGCManagedInstance(UGC.UGMapOverlapDisplayedOptions* pOptions)
		{
			return new MapOverlapDisplayedOptions(pOptions, false);
		}

        /// <summary>
        /// Ownership gate for explicit disposal. A non-owning wrapper fails here, before
        /// DisposeReallyNeverCareWetherDisposable is called.
        /// </summary>
        private void DisposeReally()
        {
			if (!m_isDisposable)
			{
				throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
			}
			DisposeReallyNeverCareWetherDisposable();
        }
		
		/// <summary>
		/// 获取或设置一个布尔值，该布尔值指示系统是否允许地图对象的文本对象压盖文本对象。
		/// <para>
		/// 当设为false时，文本对象间互不压盖，即文本对象压盖时不会被显示出来。当设为true时，文本对象间可相互压盖。
		/// </para>
		/// </summary>
		public unsafe bool AllowTextOverlap
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				CheckIsNotDisposed();
				// The native flag comes back as a number, and any nonzero value reads as true. For
				// every native call in this class, the pointer is reinterpreted as
				// UGMapOverlapOptions*.
				return (NativeMethods.UGMapOverlapOptions_GetAllowTextOverlap((UGC.UGMapOverlapOptions*)m_pMapOverlapDisplayedOptions) == 0 ? false : true);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				CheckIsNotDisposed();
				// Booleans go to native code as byte 1 or 0; all six setters use the same mapping.
				NativeMethods.UGMapOverlapOptions_SetAllowTextOverlap((UGC.UGMapOverlapOptions*)m_pMapOverlapDisplayedOptions, (byte)(value ? 1 : 0));
			}
		}
		
		/// <summary>
		/// 获取或设置一个布尔值，该布尔值指示系统是否允许地图对象的点对象压盖点对象。
		/// <para>
		/// 当设为false时，点对象间互不压盖，即点对象压盖时不会被显示出来。当设为true时，点对象间可相互压盖。
		/// </para>
		/// </summary>
		public unsafe bool AllowPointOverlap
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				CheckIsNotDisposed();
				return (NativeMethods.UGMapOverlapOptions_GetAllowPointOverlap((UGC.UGMapOverlapOptions*)m_pMapOverlapDisplayedOptions) == 0 ? false : true);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				CheckIsNotDisposed();
				NativeMethods.UGMapOverlapOptions_SetAllowPointOverlap((UGC.UGMapOverlapOptions*)m_pMapOverlapDisplayedOptions, (byte)(value ? 1 : 0));
			}
		}

		/// <summary>
		/// 获取或设置一个布尔值，该布尔值指示系统是否允许地图对象的文本对象压盖点对象。
		/// <para>
		/// 当设为false时，文本对象与点对象间不能相互压盖，点对象压盖文本对象时，点对象可以显示。设为true时，文本对象与点对象间可相互压盖。
		/// </para>
		/// </summary>
		public unsafe bool AllowTextAndPointOverlap
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				CheckIsNotDisposed();
				return (NativeMethods.UGMapOverlapOptions_GetAllowTextAndPointOverlap((UGC.UGMapOverlapOptions*)m_pMapOverlapDisplayedOptions) == 0 ? false : true);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				CheckIsNotDisposed();
				NativeMethods.UGMapOverlapOptions_SetAllowTextAndPointOverlap((UGC.UGMapOverlapOptions*)m_pMapOverlapDisplayedOptions, (byte)(value ? 1 : 0));
			}
		}

		/// <summary>
		/// 获取或设置一个布尔值，该布尔值指示系统是否允许地图对象的带文本显示的点对象压盖其它对象。
		/// <para>
		/// 当设为false时，带有文本显示的点对象压盖与点对象或文本对象的压盖选项无关，即带文本显示的点对象之间，带文本显示的点对象与文本对象之间，带文本显示的点对象与点对象之间，都不会产生压盖；当设为true且允许点、文本压盖选项设置满足压盖显示要求时，带文本显示的点对象可互相压盖。
		/// </para>
		/// </summary>
		public unsafe bool AllowPointWithTextDisplay
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				CheckIsNotDisposed();
				return (NativeMethods.UGMapOverlapOptions_GetAllowPointWithTextDisplay((UGC.UGMapOverlapOptions*)m_pMapOverlapDisplayedOptions) == 0 ? false : true);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				CheckIsNotDisposed();
				NativeMethods.UGMapOverlapOptions_SetAllowPointWithTextDisplay((UGC.UGMapOverlapOptions*)m_pMapOverlapDisplayedOptions, (byte)(value ? 1 : 0));
			}
		}

		/// <summary>
		/// 获取或设置一个布尔值，该布尔值指示系统是否允许地图对象的专题图字符图形可以压盖其它对象。
		/// <para>
		/// 当设为false时，专题图字符图压盖与点对象或文本对象的压盖选项无关，即专题图字符图之间，专题图字符图与文本对象之间，专题图字符图与点对象之间，都不会产生压盖；当设为true且允许点、文本压盖选项设置满足压盖显示要求时，字符图形之间可互相压盖。
		/// </para>
		/// </summary>
		public unsafe bool AllowThemeGraduatedSymbolOverlap
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				CheckIsNotDisposed();
				// The native entry points drop the Theme prefix. This property maps to the
				// GraduatedSymbol calls, and AllowThemeGraphOverlap maps to the Graph calls.
				return (NativeMethods.UGMapOverlapOptions_GetAllowGraduatedSymbolOverlap((UGC.UGMapOverlapOptions*)m_pMapOverlapDisplayedOptions) == 0 ? false : true);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				CheckIsNotDisposed();
				NativeMethods.UGMapOverlapOptions_SetAllowGraduatedSymbolOverlap((UGC.UGMapOverlapOptions*)m_pMapOverlapDisplayedOptions, (byte)(value ? 1 : 0));
			}
		}

		/// <summary>
		/// 获取或设置一个布尔值，该布尔值指示系统是否允许地图对象的专题图圆饼图或直方图可以压盖其它对象。
		/// </summary>
		public unsafe bool AllowThemeGraphOverlap
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				CheckIsNotDisposed();
				return (NativeMethods.UGMapOverlapOptions_GetAllowGraphOverlap((UGC.UGMapOverlapOptions*)m_pMapOverlapDisplayedOptions) == 0 ? false : true);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				CheckIsNotDisposed();
				NativeMethods.UGMapOverlapOptions_SetAllowGraphOverlap((UGC.UGMapOverlapOptions*)m_pMapOverlapDisplayedOptions, (byte)(value ? 1 : 0));
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Explicit disposal enforces ownership. The finalizer path (disposing false) releases
			// only when this wrapper owns the native object.
			if (disposing)
			{
				DisposeReally();
			}
			else if (m_isDisposable)
			{
				DisposeReallyNeverCareWetherDisposable();
			}
		}

		/// <summary>
		/// Dispose(true) runs first. If it throws for a non-owning wrapper, GC.SuppressFinalize is
		/// never reached and the exception propagates to the caller.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
    }
}
