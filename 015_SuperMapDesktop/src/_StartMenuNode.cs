using System;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Tree node for the start menu: the recent-file groups, then the backstage items.
    /// </summary>
    internal class _StartMenuNode : _RibbonCommandsNodeBase
    {
        private XMLStartMenu m_xmlStartMenu;

        internal XMLStartMenu XMLStartMenu
        {
            get { return m_xmlStartMenu; }
        }

        internal _StartMenuNode()
            : base(CustomizeNodeType.StartMenus, "m_StartMenuNode")
        {
            this.Text = CustomizeResources.String_StartMenusText;
            this.ContextMenuStrip = new StartMenusContextMenu(this);
        }

        internal void LoadXMLStartMenu(XMLStartMenu xmlStartMenu)
        {
            m_xmlStartMenu = xmlStartMenu;
            this.PropertiesObject = new StartMenuProperty(this);

            _RecentFileGroupsNode recentFileGroupsNode = new _RecentFileGroupsNode(xmlStartMenu);
            recentFileGroupsNode.LoadXMLRibbonElement();
            this.AddNode(recentFileGroupsNode);

            LoadRibbonCommands(xmlStartMenu.BackstageItems);
        }

        internal override XMLCommandBase GetXMLBase()
        {
            return m_xmlStartMenu;
        }

        internal override _CustomizeNodeBase CreateNode(XMLCommandType commandType)
        {
            _CustomizeNodeBase createNode = null;
            try
            {
                createNode = _CustomizeNodeBase.CreateNode(m_xmlStartMenu.CreateElement(commandType));
                AddNode(createNode);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return createNode;
        }

        internal override bool CanPasteFrom(_CustomizeNodeBase sourceNode)
        {
            return sourceNode != null && (sourceNode.NodeType == CustomizeNodeType.Button
                || sourceNode.NodeType == CustomizeNodeType.BackstageTab
                || sourceNode.NodeType == CustomizeNodeType.BackstageButtonDropDown);
        }
    }
}
