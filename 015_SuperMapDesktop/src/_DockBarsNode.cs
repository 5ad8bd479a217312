/*
 * Root tree node for the dock bars, holding the XMLDockBars model once LoadXMLDockBars has run.
 * Loading makes a _DockBarNode or _DockBarGroupNode for each XML entry and loads its children, and
 * CreateNode adds a new XML element and a matching tree node. Because m_dockBars is set only by
 * LoadXMLDockBars, that call must come before CreateNode or GetXMLBase.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 浮动栏Docbars 节点
    /// </summary>
    internal class _DockBarsNode : _CustomizeNodeBase
    {
        #region 字段

        private XMLDockBars m_dockBars;

        #endregion

        #region 构造函数

        /// <summary>
        /// 浮动栏Docbars 构造函数
        /// </summary>
        internal _DockBarsNode()
            : base(CustomizeNodeType.DockBars, "m_BarsNode")
        {
            // If the resource or menu setup throws, the error is logged and the node is left
            // without a caption or menu.
            try
            {
                Text = CustomizeResources.String_BarsText;
                ContextMenuStrip = new DockBarsContextMenu(this);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 加载XML浮动栏
        /// </summary>
        /// <param name="xmlDockBars">浮动栏XML类</param>
        internal void LoadXMLDockBars(XMLDockBars xmlDockBars)
        {
            // Stored first, because CreateNode and GetXMLBase read this field later.
            m_dockBars = xmlDockBars;
            for (int i = 0; i < xmlDockBars.DockBars.Count; i++)
            {
                XMLDockBarBase xmlRibbonGroup = xmlDockBars.DockBars[i];
                // Entries that are neither an XMLDockBar nor an XMLDockBarGroup are skipped and
                // get no tree node.
                if (xmlRibbonGroup is XMLDockBar)
                {
                    _DockBarNode ribbonGroupNode = new _DockBarNode(xmlRibbonGroup as XMLDockBar);
                    ribbonGroupNode.LoadXMLRibbonElement();
                    this.AddNode(ribbonGroupNode);
                }
                else if (xmlRibbonGroup is XMLDockBarGroup)
                {
                    _DockBarGroupNode ribbonGroupNode = new _DockBarGroupNode(xmlRibbonGroup as XMLDockBarGroup);
                    ribbonGroupNode.LoadXMLRibbonElement();
                    this.AddNode(ribbonGroupNode);
                }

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
                // The XML element is created before the type is checked, so a command type other
                // than DockBar or DockBarGroup still adds an XML element but leaves newNodeBase
                // null.
                XMLCommandBase xmlControlBase = m_dockBars.CreateElement(commandType);
                if (commandType == XMLCommandType.DockBar)
                {
                    newNodeBase = new _DockBarNode(xmlControlBase as XMLDockBar);
                }
                else if (commandType == XMLCommandType.DockBarGroup)
                {
                    newNodeBase = new _DockBarGroupNode(xmlControlBase as XMLDockBarGroup);
                }

                this.AddNode(newNodeBase);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // Null is returned when creation threw or when the command type matched neither
            // branch.
            return newNodeBase;
        }

        /// <summary>
        /// 获取XML节点
        /// </summary>
        /// <returns></returns>
        internal override XMLCommandBase GetXMLBase()
        {
            return this.m_dockBars;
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
                // Both single dock bars and dock groups may be pasted here; a null source is
                // logged and yields false.
                if (sourceNode.NodeType == CustomizeNodeType.DockBar || sourceNode.NodeType == CustomizeNodeType.DockGroup)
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
