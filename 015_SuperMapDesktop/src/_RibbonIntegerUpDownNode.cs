/*
 * Tree node for a ribbon integer up-down command, wrapping one XMLRibbonIntegerUpDown element. Its
 * index reads and writes the element's Index, and its label comes from the element's label and
 * key. It gets the ribbon command menu and an integer up-down property object for the grid.
 */
using System.Windows.Forms;
using Janus.Windows.Ribbon;
namespace SuperMap.Desktop
{
	internal class _RibbonIntegerUpDownNode : _CustomizeNodeBase
	{
		private XMLRibbonIntegerUpDown m_xmlRibbonIntegerUpDown = null;
		internal XMLRibbonIntegerUpDown XMLRibbonIntegerUpDown
		{
			get
			{
				return m_xmlRibbonIntegerUpDown;
			}
		}

		internal override int NodeIndex
		{
			get
			{
				return m_xmlRibbonIntegerUpDown.Index;
			}
			set
			{
				m_xmlRibbonIntegerUpDown.Index = value;
			}
		}

		internal _RibbonIntegerUpDownNode(XMLRibbonIntegerUpDown xmlRibbonIntegerUpDown)
			: base(CustomizeNodeType.IntegerUpDown, xmlRibbonIntegerUpDown.Key)
		{
			m_xmlRibbonIntegerUpDown = xmlRibbonIntegerUpDown;
			Text = GetRealText(xmlRibbonIntegerUpDown.Label, xmlRibbonIntegerUpDown.Key);
			ContextMenuStrip = new RibbonCommandContextMenu(this);
			PropertiesObject = new RibbonIntegerUpDownProperty(this);
		}

		internal override void LoadXMLRibbonElement()
		{
			base.LoadXMLRibbonElement();
		}

		/// <summary>
		/// Matches by reference to its own element only, since this node has no children to search.
		/// For any other element it returns null.
		/// </summary>
		public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
		{
			if (m_xmlRibbonIntegerUpDown == xmlBase)
			{
				return this;
			}
			return null;
		}

		internal override XMLCommandBase GetXMLBase()
		{
			return m_xmlRibbonIntegerUpDown;
		}
	}
}
