/*
 * Represents a context menu in the customization tree as a node wrapping an XMLContextMenu, whose
 * only child kind is a menu group. LoadXMLRibbonElement creates and loads one
 * _ContextMenuGroupNode for each XML group. CreateNode adds a new group whatever command type is
 * passed, and CanPasteFrom accepts only group nodes.
 */
using System;
using SuperMap.Desktop.UI;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
namespace SuperMap.Desktop
{
    /// <summary>
    /// 快捷菜单节点
    /// </summary>
    internal class _ContextMenuNode : _CustomizeNodeBase
    {
        /// <summary>
        /// 简要说明节点对应的XMLBase
        /// </summary>
        XMLContextMenu m_xmlContextMenu;
        internal XMLContextMenu XMLContextMenu
        {
            get
            {
                return m_xmlContextMenu;
            }
        }

        /// <summary>
        /// 快捷菜单不用计算显示类型
        /// </summary>
        public override bool NeedIndex
        {
            get
            {
                return false;
            }
        }

        internal _ContextMenuNode(XMLContextMenu xmlContextMenu)
            : base(CustomizeNodeType.ContextMenu, xmlContextMenu.Key)
        {
            m_xmlContextMenu = xmlContextMenu;
            this.Text = xmlContextMenu.Text;
            this.ContextMenuStrip = new ContextMenuContextMenu(this);
            this.PropertiesObject = new ContextMenuProperty(this);
        }

        /// <summary>
        /// 从XMLContextMenu加载菜单元素
        /// </summary>
        internal override void LoadXMLRibbonElement()
        {
            base.LoadXMLRibbonElement();
            
            for (int i = 0; i < m_xmlContextMenu.Groups.Count; i++)
            {
                //创建快捷菜单下的分组节点
                XMLContextMenuGroup xmlContextMenuGroup = m_xmlContextMenu.Groups[i];
                _ContextMenuGroupNode contextMenuGroupCustomNode = new _ContextMenuGroupNode(xmlContextMenuGroup);
                // Each group loads its own children before it is added, so its subtree is complete
                // by the time it joins the tree.
                contextMenuGroupCustomNode.LoadXMLRibbonElement();

                this.AddNode(contextMenuGroupCustomNode);
            }
        }

        /// <summary>
        /// 创建快捷菜单下的分组节点
        /// </summary>
        /// <param name="commandType"></param>
        /// <returns></returns>
        internal override _CustomizeNodeBase CreateNode(XMLCommandType commandType)
        {
            _CustomizeNodeBase returnCustomNode = null;
            try
            {
                // commandType is ignored and a ContextMenuGroup element is always requested. The
                // as-cast gives null if CreateElement returns anything else.
                XMLContextMenuGroup xmlClone = this.m_xmlContextMenu.CreateElement(XMLCommandType.ContextMenuGroup) as XMLContextMenuGroup;
                returnCustomNode = new _ContextMenuGroupNode(xmlClone);
                this.AddNode(returnCustomNode);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return returnCustomNode;
        }

        internal override XMLCommandBase GetXMLBase()
        {
            return this.XMLContextMenu;
        }

        internal override bool CanPasteFrom(_CustomizeNodeBase sourceNode)
        {
            bool canPaste = false;
            try
            {
                if (sourceNode.NodeType == CustomizeNodeType.ContextMenuGroup)
                {
                    canPaste = true;
                }

            }
            catch (System.Exception ex)
            {
                // A null source throws, is caught and logged here, and the method returns false.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return canPaste;
        }
    }
}
