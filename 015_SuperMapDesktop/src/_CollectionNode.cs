/*
 * Forms a customization tree node that holds one child node for each UI area: start menu, ribbon,
 * dock bars, status bars and context menus. The constructor creates these children in a fixed
 * order and keeps a reference to each. LoadWorkEnvironment then hands each XML section to its
 * matching child, so it works only after construction has succeeded. DisposeSelfResources releases
 * this node's own menus and then asks each child to release its resources.
 */
using System;
using static SuperMap.Desktop.CommonToolkit;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _CollectionNode : _CustomizeNodeBase
    {
        #region 成员变量

        /// <summary>
        /// Direct references to the children created in the constructor, so loading can reach each
        /// area without searching Nodes. The QuickAccess field is not assigned in the constructor
        /// and stays null.
        /// </summary>
        private _StartMenuNode m_startMenuNode;
        private _RibbonNode m_ribbonNode;
        private _DockBarsNode m_dockBarsNode;
        private _ContextMenusNode m_contextMenusNode;
        private _StatusBarsNode m_statusBarsNode;
        private _QuickAccessNode m_quickAccessNode;

        #endregion

        #region 属性

        internal _StartMenuNode StartMenuNode
        {
            get
            {
                return m_startMenuNode;
            }
        }

        internal _RibbonNode RibbonNode
        {
            get
            {
                return m_ribbonNode;
            }
        }

        internal _DockBarsNode DockBarsNode
        {
            get
            {
                return m_dockBarsNode;
            }
        }

        internal _ContextMenusNode ContextMenusNode
        {
            get
            {
                return m_contextMenusNode;
            }
        }

        internal _StatusBarsNode StatusBarsNode
        {
            get
            {
                return m_statusBarsNode;
            }
        }

        internal _QuickAccessNode QuickAccessNode
        {
            get
            {
                return m_quickAccessNode;
            }
        }
        #endregion

        #region 构造函数

        internal _CollectionNode(bool showUnvisibleNode, CustomizeNodeType nodeType, string nodeText)
            : base(nodeType, nodeText)
        {
            try
            {
                // The tree caption is always String_RootText, replacing the nodeText given to the
                // base constructor.
                this.Text = CustomizeResources.String_RootText;
                //加入开始菜单节点
                this.m_startMenuNode = new _StartMenuNode();
                this.Nodes.Add(m_startMenuNode);

                //加入Ribbon节点
                this.m_ribbonNode = new _RibbonNode();
                this.Nodes.Add(m_ribbonNode);
                //加入DockBar节点
                this.m_dockBarsNode = new _DockBarsNode();
                this.Nodes.Add(m_dockBarsNode);
                //加入状态栏节点
                this.m_statusBarsNode = new _StatusBarsNode();
                this.Nodes.Add(m_statusBarsNode);
                //加入快捷菜单节点
                this.m_contextMenusNode = new _ContextMenusNode();
                this.Nodes.Add(m_contextMenusNode);
            }
            catch (System.Exception ex)
            {
                // Any failure is written to the output as a stack trace and swallowed. Children
                // created before the failure stay in place, and later fields remain null.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 加载环境

        /// <summary>
        /// Each argument goes to the child for that area. Because none is checked here, how a null
        /// section is handled depends on the child's loader.
        /// </summary>
        protected void LoadWorkEnvironment(XMLRibbon xmlRibbon, XMLDockBars xmlDockBars,
            XMLContextMenus xmlContextMenus ,XMLStatusBars xmlStatusBars,
            XMLStartMenu xmlStartMenu)
        {
            // The ribbon is loaded first, then dock bars, context menus, status bars and finally
            // the start menu. An exception in one loader stops the rest, since nothing here
            // catches it.
            this.m_ribbonNode.LoadXMLRibbonElement(xmlRibbon);
            LoadDockBars(xmlDockBars);
            LoadContextMenus(xmlContextMenus);
            LoadStatusBars(xmlStatusBars);
            LoadStartMenus(xmlStartMenu);
        }

        private void LoadDockBars(XMLDockBars xmlDockBars)
        {
            this.m_dockBarsNode.LoadXMLDockBars(xmlDockBars);
        }

        private void LoadContextMenus(XMLContextMenus xmlContextMenus)
        {
            this.m_contextMenusNode.LoadXMLContextMenus(xmlContextMenus);
        }

        private void LoadStatusBars(XMLStatusBars xmlStatusBars)
        {
            this.m_statusBarsNode.LoadXMLStatusBars(xmlStatusBars);
        }

        private void LoadStartMenus(XMLStartMenu xmlStartMenu)
        {
            this.m_startMenuNode.LoadXMLStartMenu(xmlStartMenu);            
        }

        #endregion

        #region Dispose
        internal override void DisposeSelfResources()
        {
            try
            {
                // The node's own menus are disposed and set to null, so a second call skips them
                // instead of disposing them twice.
                if (this.ContextMenuStrip != null)
                {
                    this.ContextMenuStrip.Dispose();
                    this.ContextMenuStrip = null;
                }

                if (this.ContextMenu != null)
                {
                    this.ContextMenu.Dispose();
                    this.ContextMenu = null;
                }

                // The foreach casts each child to _CustomizeNodeBase and asks it to free its
                // resources. The children stay in Nodes.
                foreach (_CustomizeNodeBase node in this.Nodes)
                {
                    node.DisposeSelfResources();
                }

            }
            catch (System.Exception ex)
            {
                // Any failure stops the remaining children and is reported by message only.
                Application.ActiveApplication.Output.Output(ex.Message);
            }
        }
        #endregion
    }
}
