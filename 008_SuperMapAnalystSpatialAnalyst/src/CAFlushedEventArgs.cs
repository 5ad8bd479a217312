/*
 * Event data holding one flush file path, set once by the internal constructor and then exposed
 * read-only to handlers.
 */
using System;

using SuperMap.Data;
namespace SuperMap.Analyst.SpatialAnalyst
{
	public class CAFlushedEventArgs : EventArgs 
	{
		private string m_FlushFilePathName;
		internal CAFlushedEventArgs(string strFlushFilePathName)
		{
			m_FlushFilePathName = strFlushFilePathName;
		}

		public string FlushFilePathName
		{
			get
			{
				return m_FlushFilePathName;
			}
		}
	}
}
