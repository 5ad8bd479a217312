/*
 * Tree node for a drop-down button inside a context menu, wrapping an
 * XMLContextMenuButtonDropdown. Loading builds a child _ContextMenuGroupNode for each XML group
 * and has each one load its own children. CreateNode adds a new group to the XML first and then to
 * the tree, and only context-menu group nodes are accepted for paste. Exceptions in loading,
 * creating or the paste check are written to the application output instead of being thrown.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 上下文菜单下拉按钮节点
    /// </summary>
    internal class _ContextMenuButtonDropDownNode : _CustomizeNodeBase
    {
        #region 字段

        private XMLContextMenuButtonDropdown m_xmlContextMenuButtonDropDown;

        #endregion

        #region 属性

        /// <summary>
        /// 上下文菜单下拉按钮对应XML
        /// </summary>
        internal XMLContextMenuButtonDropdown XMLContextMenuButtonDropDown
        {
            get
            {
                return  m_xmlContextMenuButtonDropDown;
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 上下文菜单下拉按钮构造函数
        /// </summary>
        /// <param name="xmlContextMenuButtonDropDown">上下文菜单下拉按钮对应XML</param>
        internal _ContextMenuButtonDropDownNode(XMLContextMenuButtonDropdown xmlContextMenuButtonDropDown)
            : base(CustomizeNodeType.ContextMenuDropDown, xmlContextMenuButtonDropDown.Key)
        {
            // The base constructor reads Key from this object before this line runs, so a null
            // argument fails in the base call.
            m_xmlContextMenuButtonDropDown = xmlContextMenuButtonDropDown;
            // The tree caption starts as the XML label; later label edits are expected to keep the
            // two in step.
            Text = xmlContextMenuButtonDropDown.Label;
            ContextMenuStrip = new ContextMenuDropDownContextMenu(this);
            PropertiesObject = new ContextMenuButtonDropDownProperty(this);
        }

        #endregion
     
        #region 方法

        /// <summary>
        /// 加载上下文菜单组到节点中
        /// </summary>
        internal override void LoadXMLRibbonElement()
        {
            // The base load runs first, then the groups are appended as children.
            base.LoadXMLRibbonElement();
            try
            {
                // If one group throws, the loop stops there: groups already added stay in the tree
                // and later ones are not loaded, and the error is only logged.
                for (int i = 0; i < m_xmlContextMenuButtonDropDown.Groups.Count; i++)
                {
                    XMLContextMenuGroup contextMenuGroup = m_xmlContextMenuButtonDropDown.Groups[i];
                    _ContextMenuGroupNode contextMenuGroupNode = new _ContextMenuGroupNode(contextMenuGroup);
                    // Each group loads its own children before it is attached, so it is complete
                    // when it appears in the tree.
                    contextMenuGroupNode.LoadXMLRibbonElement();
                    this.AddNode(contextMenuGroupNode);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 创建上下文菜单组节点
        /// </summary>
        /// <param name="commandType"></param>
        /// <returns></returns>
        internal override _CustomizeNodeBase CreateNode(XMLCommandType commandType)
        {
            _ContextMenuGroupNode newGroupNode = null;
            try
            {
                // The commandType argument is not used; a context-menu group is created in every
                // case. The element is added to the XML before the tree node exists.
                XMLContextMenuGroup xmlContextMenuGroup = m_xmlContextMenuButtonDropDown.CreateElement(XMLCommandType.ContextMenuGroup) as XMLContextMenuGroup;
                // The new group is not loaded, so the node starts with no children.
                newGroupNode = new _ContextMenuGroupNode(xmlContextMenuGroup);
                this.AddNode(newGroupNode);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Null is returned if creation threw.
            return newGroupNode;
        }

        /// <summary>
        /// 获取XML节点
        /// </summary>
        /// <returns></returns>
        internal override XMLCommandBase GetXMLBase()
        {
            return this.m_xmlContextMenuButtonDropDown;
        }

        /// <summary>
        /// 剪贴板类型校验 
        /// </summary>
        /// <returns></returns>
        internal override bool CanPasteFrom(_CustomizeNodeBase sourceNode)
        {
            bool result = false;
            try
            {
                // Only a context-menu group can be pasted here. A null source throws inside the
                // try, is logged, and yields false.
                if (sourceNode.NodeType == CustomizeNodeType.ContextMenuGroup)
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
        #endregion
    }
}
