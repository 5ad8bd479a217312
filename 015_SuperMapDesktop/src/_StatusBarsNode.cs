/*
 * Root tree node for the status bars that holds the XMLStatusBars model once LoadXMLStatusBars has
 * run. Loading makes a _StatusBarNode per XML status bar and loads its children, CreateNode adds a
 * new status bar to both the XML and the tree, and only status-bar nodes can be pasted here.
 * LoadXMLStatusBars must run before CreateNode or GetXMLBase, since m_xmlStatusBars is set only
 * there.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 状态条Statusbars 节点
    /// </summary>
    internal class _StatusBarsNode : _CustomizeNodeBase
    {
        #region 字段

        private XMLStatusBars m_xmlStatusBars;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        internal _StatusBarsNode()
            : base(CustomizeNodeType.Statusbars, "m_StatusbarsNode")
        {
            try
            {
                Text = CustomizeResources.String_Statusbars;
                ContextMenuStrip = new StatusBarsContextMenu(this);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 加载XML状态条
        /// </summary>
        /// <param name="xmlStatusBars">状态条XML类</param>
        internal void LoadXMLStatusBars(XMLStatusBars xmlStatusBars)
        {
            // Stored first, because CreateNode and GetXMLBase depend on this field.
            m_xmlStatusBars = xmlStatusBars;
            for (int i = 0; i < m_xmlStatusBars.StatusBars.Count; i++)
            {
                XMLStatusBar xmlRibbonGroup = m_xmlStatusBars.StatusBars[i];
                _StatusBarNode ribbonGroupNode = new _StatusBarNode(xmlRibbonGroup);
                // Each status bar loads its children before it is attached, so it is complete when
                // added.
                ribbonGroupNode.LoadXMLRibbonElement();
                this.AddNode(ribbonGroupNode);
            }
        }

        /// <summary>
        /// 创建节点
        /// </summary>
        /// <param name="commandType"></param>
        /// <returns></returns>
        internal override _CustomizeNodeBase CreateNode(XMLCommandType commandType)
        {
            _CustomizeNodeBase newNodeBase = null;
            try
            {
                // The `as` cast gives null if CreateElement returns some other type, and the node
                // is then built from null.
                XMLStatusBar xmlControlBase = m_xmlStatusBars.CreateElement(commandType) as XMLStatusBar;
                newNodeBase = new _StatusBarNode(xmlControlBase);
                this.AddNode(newNodeBase);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Null is returned if any step threw; the error is only logged.
            return newNodeBase;
        }

        /// <summary>
        /// 获取XML节点
        /// </summary>
        /// <returns></returns>
        internal override XMLCommandBase GetXMLBase()
        {
            return this.m_xmlStatusBars;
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
                // Only a single status bar may be pasted here; a null source throws inside the
                // try, is logged, and yields false.
                if (sourceNode.NodeType == CustomizeNodeType.Statusbar)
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
