/*
 * Builds the right-click menu for a backstage drop-down button node in the customization tree,
 * with new button, new separator, copy, paste and delete entries. Both new-item handlers pass the
 * menu's target node and a command type to UIPluginsTreeControl.CreateNode. Any exception is
 * written to the application output as a stack trace instead of propagating to the menu.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using static SuperMap.Desktop.CommonToolkit;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 定制界面创建的按钮下拉框菜单类
	/// </summary>
    internal class BackstageButtonDropDownContextMenu : BaseContextMenu
    {
        //新按钮
        ToolStripMenuItem NewButtonItem;
        //新分隔符
        ToolStripMenuItem NewSeparatorItem;

        /// <summary>
        /// The ImageKey values reuse CustomizeNodeType names, so each entry's icon is looked up by
        /// node type in the owning image list.
        /// </summary>
        internal BackstageButtonDropDownContextMenu(_CustomizeNodeBase targetNode)
            : base(targetNode)
        {
            NewButtonItem = new ToolStripMenuItem();
            NewButtonItem.Text = CustomizeResources.String_Menu_NewButton;
            NewButtonItem.ImageKey = CustomizeNodeType.Button.ToString();
            NewButtonItem.Click += new EventHandler(m_newButtonItem_Click);
            this.Items.Add(NewButtonItem);

            NewSeparatorItem = new ToolStripMenuItem();
            NewSeparatorItem.Text = CustomizeResources.String_Menu_NewSeparator;
            NewSeparatorItem.ImageKey = CustomizeNodeType.Separator.ToString();
            NewSeparatorItem.Click += new EventHandler(m_newSeparator_Click);
            this.Items.Add(NewSeparatorItem);

            // The copy, paste and delete entries come from the base class and are appended after
            // the two new-item entries, so they appear below them.
            LoadCopyItem();
            LoadPasteItem();
            LoadDeleteItem();
        }

        private void m_newSeparator_Click(object sender, EventArgs e)
        {
            try
            {
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.Separator);
            }
            catch (System.Exception ex)
            {
                // Only the stack trace is written, not the exception message.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_newButtonItem_Click(object sender, EventArgs e)
        {
            try
            {
                UIPluginsTreeControl.CreateNode(this.TargetNode, XMLCommandType.Button);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
