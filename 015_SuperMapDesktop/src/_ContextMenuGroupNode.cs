/*
 * Builds and manages the tree node for a context menu group, mirroring its XMLContextMenuGroup.
 * LoadXMLRibbonElement turns the group's existing button and dropdown items into child nodes, and
 * each child loads its own subtree before it is added. CreateNode adds a new element to the XML
 * group first and then wraps it in a matching node. CanPasteFrom limits pasting into the group to
 * button and dropdown nodes.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
namespace SuperMap.Desktop
{
	internal class _ContextMenuGroupNode : _CustomizeNodeBase
	{
		private XMLContextMenuGroup m_xmlContextMenuGroup = null;
		internal XMLContextMenuGroup XMLContextMenuGroup
		{
			get
			{
				return m_xmlContextMenuGroup;
			}
		}

		internal _ContextMenuGroupNode(XMLContextMenuGroup xmlContextMenuGroup)
			: base(CustomizeNodeType.ContextMenuGroup, xmlContextMenuGroup.Key)
		{
			m_xmlContextMenuGroup = xmlContextMenuGroup;
			Text = xmlContextMenuGroup.Text;
			ContextMenuStrip = new ContextMenuGroupContextMenu(this);
			PropertiesObject = new ContextMenuGroupProperty(this);
		}

		internal override void LoadXMLRibbonElement()
		{
			base.LoadXMLRibbonElement();
			for (int i = 0; i < m_xmlContextMenuGroup.Items.Count; i++)
			{
				XMLCommand xmlItem = m_xmlContextMenuGroup.Items[i];
				// The dropdown check sits inside the button branch, so items matching both types
				// get a dropdown node. Items that are not buttons at all are skipped.
				if (xmlItem is XMLContextMenuButton)
				{
					if (xmlItem is XMLContextMenuButtonDropdown)
					{
						_ContextMenuButtonDropDownNode subNode = new _ContextMenuButtonDropDownNode(xmlItem as XMLContextMenuButtonDropdown);
						subNode.LoadXMLRibbonElement();
						this.AddNode(subNode);
					}
					else
					{
						_ContextMenuButtonNode subNode = new _ContextMenuButtonNode(xmlItem as XMLContextMenuButton);
						subNode.LoadXMLRibbonElement();
						this.AddNode(subNode);
					}
				}
			}
		}

		internal override _CustomizeNodeBase CreateNode(XMLCommandType commandType)
		{
			// The XML element is created before the node, so it exists in the group even if
			// wrapping it fails. On an exception the stack trace is logged as a warning, and
			// whatever node was built so far is returned, possibly null.
			_CustomizeNodeBase customNode = null;
			try
			{
				XMLCommandBase xmlCommand = m_xmlContextMenuGroup.CreateElement(commandType);
				if (commandType == XMLCommandType.ContextMenuButton)
				{
					customNode = new _ContextMenuButtonNode(xmlCommand as XMLContextMenuButton);
				}
				else if (commandType == XMLCommandType.ContextMenuButtonDropDown)
				{
					customNode = new _ContextMenuButtonDropDownNode(xmlCommand as XMLContextMenuButtonDropdown);
				}
				this.AddNode(customNode);
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Warning);
			}
			return customNode;
		}

		internal override XMLCommandBase GetXMLBase()
		{
			return m_xmlContextMenuGroup;
		}

		internal override bool CanPasteFrom(_CustomizeNodeBase sourceNode)
		{
			bool result = false;
			// A null sourceNode throws on NodeType; the throw is caught and logged, and the method
			// returns false.
			try
			{
				if (sourceNode.NodeType == CustomizeNodeType.ContextMenuButton ||
					sourceNode.NodeType == CustomizeNodeType.ContextMenuDropDown)
				{
					result = true;
				}
			}
			catch (Exception exception)
			{
				Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Warning);
			}
			return result;
		}
	}
}
