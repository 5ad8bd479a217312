/*
 * Tree node for a status-bar separator, wrapping one XMLRibbonSeparator element. Its index
 * forwards to the element's Index, and its text falls back to a separator resource string through
 * GetRealText. Its context menu is a delete menu.
 */
using System.Windows.Forms;
using Janus.Windows.Ribbon;
using SuperMap.Desktop.Properties;
namespace SuperMap.Desktop
{
	internal class _SeperatorStatusbarNode : _CustomizeNodeBase
	{
		private XMLRibbonSeparator m_xmlRibbonSeparator = null;
		internal XMLRibbonSeparator XMLRibbonSeparator
		{
			get
			{
				return m_xmlRibbonSeparator;
			}
		}

		internal override int NodeIndex
		{
			get
			{
				return m_xmlRibbonSeparator.Index;
			}
			set
			{
				m_xmlRibbonSeparator.Index = value;
			}
		}

		internal _SeperatorStatusbarNode(XMLRibbonSeparator xmlRibbonSeparator)
			: base(CustomizeNodeType.SeparatorStatusbar, xmlRibbonSeparator.Key)
		{
			m_xmlRibbonSeparator = xmlRibbonSeparator;
			// The resource string is passed as a third option to GetRealText, alongside the label
			// and key.
			Text = GetRealText(xmlRibbonSeparator.Label, xmlRibbonSeparator.Key, CustomizeResources.String_Ribbon_Separator);
			ContextMenuStrip = new DeleteContextMenu(this);
			PropertiesObject = new SeperatorStatusbarProperty(this);
		}

		internal override void LoadXMLRibbonElement()
		{
			base.LoadXMLRibbonElement();
		}

		/// <summary>
		/// This is a leaf node, so only a reference match with its own separator returns this;
		/// otherwise it returns null.
		/// </summary>
		public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
		{
			if (m_xmlRibbonSeparator == xmlBase)
			{
				return this;
			}
			return null;
		}

		internal override XMLCommandBase GetXMLBase()
		{
			return m_xmlRibbonSeparator;
		}
	}
}
