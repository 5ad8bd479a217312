/*
 * Exposes the SKP edge-import flag stored in a native params block from ImportSetting, and
 * controls how disposal of this setting behaves. Reset copies the SKP-specific native fields with
 * dwz before the shared ones. Dispose(true) throws InvalidOperationException when m_isDisposable
 * is false, though only after the base release has run. The finalizer path skips that check.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
namespace SuperMap.Data.Conversion
{    // ImportSettingSKP
	/// <summary>  
	/// <para>SKP导入设置信息类，主要用于获取SKP导入的设置信息。该类不能创建新对象，只能通过ImporterSKP.GetImportSetting方法获取已有对象。</para>  
	/// </summary>  
	/// <seealso cref="ImporterSKP"/>  
	/// <seealso cref="ImportSetting"/>  

	public partial class ImportSettingSKP : ImportSetting
	{
		
		#region 方法
		
		internal unsafe void Reset(ImportSettingSKP importSettingSKP)
		{
			Module1.dwz((UGC.UGSkpImportParams*)m_pUGImportParams, (UGC.UGSkpImportParams*)importSettingSKP.m_pUGImportParams);
			base.Reset(importSettingSKP);
		}
		#endregion
		
		#region 属性
		
		/// <summary>  
		/// <para>返回或设置是否导入线对象。</para>  
		/// </summary>  
		public unsafe bool IsImportEdge
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				UGC.UGImportParams* ptr = m_pUGImportParams;
				if (ptr == null)
				{
					throw new System.ObjectDisposedException("ImportSettingSKP", RS.GetString(RS.HasDisposed));
				}
				
				// Zero reads as false and any other value as true; the setter stores 1 or 0.
				byte importEdge = (((0 == Module1.dxc((UGC.UGSkpImportParams*)ptr))) ? ((byte)0) : ((byte)1));
				return (importEdge != 0);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				UGC.UGImportParams* ptr = m_pUGImportParams;
				if (ptr == null)
				{
					throw new System.ObjectDisposedException("ImportSettingSKP", RS.GetString(RS.HasDisposed));
				}
				
				Module1.dxb((UGC.UGSkpImportParams*)ptr, ((value ? ((byte)1) : ((byte)0))));
			}
		}
		#endregion
		
		#region 内部方法
		
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeManaged();
				}
				finally
				{
					// Runs in finally, so when DisposeManaged throws InvalidOperationException,
					// the base release still happens and the exception then reaches the caller.
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					DisposeUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
		
		private void DisposeManaged()
		{
			// When m_isDisposable is false, Dispose(true) always throws here. Dispose(false) never
			// calls this method, so finalization goes through without the check.
			if ((!m_isDisposable))
			{
				throw new System.InvalidOperationException(RS.GetString(RS.CannotDispose));
			}
		}
		
		private void DisposeUnmanaged()
		{
		}
		#endregion
	}
}
