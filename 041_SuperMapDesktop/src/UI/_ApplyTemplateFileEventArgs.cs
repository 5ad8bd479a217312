/*
 * Event data carrying a template file name, set once in the constructor and exposed read-only.
 */
using SuperMap.Data;
using SuperMap.Mapping;
using System;

namespace SuperMap.Desktop.UI
{
	internal class _ApplyTemplateFileEventArgs : EventArgs
	{
		private string m_fileName;

		public string TemplateFileName
		{
			get
			{
				return this.m_fileName;
			}
		}

		public _ApplyTemplateFileEventArgs(string templateFile)
		{
			this.m_fileName = templateFile;
		}
	}
}
