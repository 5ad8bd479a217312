/*
 * Represents the start menu's recent-file groups in the customization tree. On load it builds one
 * child node per XMLRecentFileGroup, loads each child and then attaches it. The XML element
 * reported for this node is the whole XMLStartMenu it was created with, and its index always reads
 * as -1.
 */
using System;
using static SuperMap.Desktop.CommonToolkit;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using Janus.Windows.Common;
using Janus.Windows.Ribbon;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _RecentFileGroupsNode : _RibbonCommandsNodeBase
    {
        private XMLStartMenu m_xmlStartMenu;
        public XMLStartMenu XMLStartMenu
        {
            get
            {
                return m_xmlStartMenu;
            }
        }

        internal override int NodeIndex
        {
            get
            {
                // Reads always return -1, whatever was assigned. The setter still passes the value
                // to the base.
                return -1;
            }
            set
            {
                base.NodeIndex = value;
            }
        }

        internal _RecentFileGroupsNode(XMLStartMenu xmlStartMenu)
            : base(CustomizeNodeType.RecentFileGorups, SuperMap.Desktop.UI.Properties.ControlsResources.String_RecentFile)
        {
            this.m_xmlStartMenu = xmlStartMenu;
            this.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_RecentFile;
            this.PropertiesObject = new RecentFileGroupsProperty(this);
        }

        internal override void LoadXMLRibbonElement()
        {
            // The base load runs before the group children are added.
            base.LoadXMLRibbonElement();
            try
            {
                for (int i = 0; i < m_xmlStartMenu.RecentFileGroups.Count; i++)
                {
                    XMLRecentFileGroup recentFileGroup = m_xmlStartMenu.RecentFileGroups[i];
                    _RecentFileGroupNode recentFileGroupNode = new _RecentFileGroupNode(recentFileGroup);
                    recentFileGroupNode.LoadXMLRibbonElement();

                    // Each child is fully loaded before it is added under this node.
                    this.AddNode(recentFileGroupNode);
                }
            }
            catch(Exception ex)
            {
                // An exception is logged as a stack trace and stops the remaining groups. Groups
                // added before it stay.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        internal override XMLCommandBase GetXMLBase()
        {
            // Returns the start menu element, not a group, so lookups by XML element match this
            // node against the start menu.
            return m_xmlStartMenu;
        } 
    }
}
