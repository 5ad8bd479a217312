/*
 * Carries one export progress report: overall and per-task percentages, the current ExportSetting,
 * a count and a cancel flag. The constructor fixes every value except Cancel, which a Stepped
 * handler may set on the instance it receives.
 */
using System.Runtime.InteropServices;
using System;
using SuperMap.Data;

namespace SuperMap.Data.Conversion
{
	public class ExportSteppedEventArgs : EventArgs
	{
		private int m_totalPercent;

		private int m_subPercent;

		private ExportSetting m_currentTask;

		private int m_count;

		private bool m_cancel;

		public ExportSteppedEventArgs(int percent, int subPercent, ExportSetting currentTask, int count, [MarshalAs(UnmanagedType.U1)] bool cancel)
		{
			this.m_totalPercent = percent;
			this.m_subPercent = subPercent;
			this.m_currentTask = currentTask;
			this.m_count = count;
			this.m_cancel = cancel;
		}

		public int TotalPercent 
		{
			get
			{
				return this.m_totalPercent;
			}
		}
		
		public int SubPercent
		{
			get
			{
				return this.m_subPercent;
			}
		}

		public ExportSetting CurrentTask
		{	
			get
			{
				return this.m_currentTask;
			}
		}

		public int Count
		{
			get
			{
				return this.m_count;
			}
		}
        
		public bool Cancel
		{
			// MarshalAs U1 marshals the flag as a single byte rather than a four-byte Win32 BOOL.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return this.m_cancel;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.m_cancel = value;
			}
		}
	}
}
