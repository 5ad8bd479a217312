/*
 * Holds two display settings behind plain get/set properties: an integer that starts at 3600000
 * and a flag that starts true.
 */
using System.Xml;

namespace SuperMap.Desktop
{
	internal class XMLMapDisplay : XMLBase
	{
		protected int m_maxVisibleVertexs = 3600000;
		protected bool m_autoRefreshTheme = true;

		public XMLMapDisplay(XmlElement xmlElement)
		{
		}

		public int MaxVisibleVertexs
		{
			get
			{
				return this.m_maxVisibleVertexs;
			}
			set
			{
				this.m_maxVisibleVertexs = value;
			}
		}

		public bool AutoRefreshTheme
		{
			get
			{
				return m_autoRefreshTheme;
			}
			set
			{
				this.m_autoRefreshTheme = value;
			}
		}
	}

}
