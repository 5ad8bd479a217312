/*
 * Describes a label command that holds no child items, sets its type at construction and leaves
 * XML parsing entirely to the base class.
 */
using System.Xml;

namespace SuperMap.Desktop
{
	internal class XMLLabel : XMLCommand
	{
		public XMLLabel()
		{
			m_commandType = XMLCommandType.Label;
		}

		internal override bool IsContainer
		{
			get
			{
				return false;
			}
		}

		internal override bool Initialize(XmlElement xmlNodeCommand)
		{
			return base.Initialize(xmlNodeCommand);
		}
	}
}
