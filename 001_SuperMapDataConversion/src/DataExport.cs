/*
 * Wraps a native data-exchange object for export and relays its progress to managed subscribers. A
 * null m_pUGDataExchange means the instance is disposed, and ExportSettings checks it on every
 * access. Adding or removing Stepped handlers passes m_selfHandle to native code through Module1,
 * while OnStepped, Completed and SetCancel carry progress and cancellation back into this object.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System;
using System.Runtime.ConstrainedExecution;
using SuperMap.Data;

namespace SuperMap.Data.Conversion
{
	public partial class DataExport : System.IDisposable
	{ 
		private unsafe UGC.UGDataExchange* m_pUGDataExchange;

		private ExportSettings m_exportSettings;
		
		/// <summary>
		/// Converted to an IntPtr and passed to Module1.bsn and Module1.bsr as handlers are added
		/// and removed.
		/// </summary>
		private System.Runtime.InteropServices.GCHandle m_selfHandle;

		private ExportSteppedEventHandler m_stepped;

		private int m_completed;

		private bool m_cancel;

		internal void OnStepped(ExportSteppedEventArgs args)
		{
			if (this.m_stepped != null)
			{
				this.m_stepped(this, args);
			}
		}
        
		internal int Completed
		{
			get
			{
				return this.m_completed;
			}
			set
			{
				this.m_completed = value;
			}
		}

		internal void SetCancel()
		{
			this.m_cancel = true;
		}

		private void _UnmanagedDisposable()
		{
			this.ReleaseUnmanaged();
		}
        
		public unsafe event ExportSteppedEventHandler Stepped
		{
			add
			{
				this.m_stepped = (ExportSteppedEventHandler)System.Delegate.Combine(this.m_stepped, value);
				// Runs after every add that leaves a non-null delegate, so it repeats for each
				// subscriber; the remove side calls Module1.bsr only once the invocation list is
				// empty.
				if (this.m_stepped != null)
				{
					IntPtr ptr = System.Runtime.InteropServices.GCHandle.ToIntPtr(this.m_selfHandle);
					Module1.bsn((UGC.UGDataExchange*)0L, (void*)ptr);
				}
			}
			remove
			{
				this.m_stepped = (ExportSteppedEventHandler)System.Delegate.Remove(this.m_stepped, value);
				if (this.m_stepped == null)
				{
					IntPtr ptr = System.Runtime.InteropServices.GCHandle.ToIntPtr(this.m_selfHandle);
					Module1.bsr(0L, (void*)ptr);
				}
			}
		}

		public unsafe ExportSettings ExportSettings
		{
			get
			{
				if (this.m_pUGDataExchange == null)
				{
					throw new System.ObjectDisposedException("DataExport", RS.GetString(RS.HasDisposed));
				}
				return this.m_exportSettings;
			}
			set
			{
				if (this.m_pUGDataExchange == null)
				{
					throw new System.ObjectDisposedException("DataExport", RS.GetString(RS.HasDisposed));
				}
				if (value == null)
				{
					throw new System.ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
				}
				// Applies value to the existing settings object through Reset instead of replacing
				// the reference, so a reference obtained earlier from the getter stays the live
				// one.
				this.m_exportSettings.Reset(value);
			}
		}
        
		#region IDisposable Support
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches call ReleaseUnmanaged, so explicit disposal and the finalization path
			// release the same native state.
			if (disposing)
			{
				this.ReleaseUnmanaged();
			}
			else
			{
				this.ReleaseUnmanaged();
			}
		}
		
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

	}
}
