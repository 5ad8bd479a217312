/*
 * Holds startup settings: the constructor builds the splash description from the given XML
 * element, and Splash exposes it read-only afterwards.
 */
using System.Xml.Serialization;
using System.Xml;

namespace SuperMap.Desktop
{
	internal class XMLStartup:XMLBase
	{
		protected XMLSplash m_xmlSplash;
		public XMLStartup(XmlElement xmlElement)
		{
			m_xmlSplash = new XMLSplash(xmlElement);
		}
		#region 属性
		public XMLSplash Splash
		{
			get { return m_xmlSplash; }
		}
		#endregion
	}
}
