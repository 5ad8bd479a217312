/*
 * Builds the right-click menu for the customization tree's root node. It has two items whose
 * captions come from the customization resources, and each item is wired to its own click handler.
 * A further handler is attached to the menu's Opening event, and the root node passed in is kept
 * in a field.
 */
using System;
using System.Windows.Forms;
using ToolStripMenuItem = System.Windows.Forms.ToolStripMenuItem;

namespace SuperMap.Desktop
{
    internal class PluginsRootContextMenu : ContextMenuStrip
    {
        private _CustomizeRootNode m_rootNode;
        private ToolStripMenuItem m_viewTypeItem;
        private ToolStripMenuItem m_pluginInfoTypeItem;

        internal PluginsRootContextMenu(_CustomizeRootNode rootNode)
        {
            m_rootNode = rootNode;
            //初始化右键菜单 
            m_viewTypeItem = new ToolStripMenuItem();
            m_viewTypeItem.Text = Properties.CustomizeResources.String_ViewType_RibbonTree;
            m_viewTypeItem.Click += new EventHandler(m_viewTypeItem_Click);
            Items.Add(m_viewTypeItem);

            m_pluginInfoTypeItem = new ToolStripMenuItem();
            m_pluginInfoTypeItem.Text = Properties.CustomizeResources.String_ViewType_Plugin;
            m_pluginInfoTypeItem.Click += new EventHandler(m_pluginInfoTypeItem_Click);
            Items.Add(m_pluginInfoTypeItem);

            // Opening fires each time before the menu is shown, and its CancelEventArgs lets a
            // handler stop the menu from appearing.
            Opening += this._RootContextMenu_Opening;
        }

        void m_pluginInfoTypeItem_Click(object sender, EventArgs e)
        {
           
        }

        void m_viewTypeItem_Click(object sender, EventArgs e)
        {
            
        }

        void _RootContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
           
        }
    }
}
