/*
 * Acts as the customize-tree node for one ribbon tab, wrapping its XMLRibbonTab. NodeIndex reads
 * and writes the tab's Index directly. LoadXMLRibbonElement adds a group node for each XML group
 * not yet present by key, then has every group load its own children. FindNodeByXMLBase searches
 * this node and then its children depth first, by reference. CreateNode asks the tab to create an
 * XML element and wraps it as a group node. Only ribbon group nodes may be pasted onto a tab.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// RibbonTab 节点
    /// </summary>
    internal class _RibbonTabNode : _CustomizeNodeBase
    {
        private XMLRibbonTab m_xmlRibbonTab = null;

        internal XMLRibbonTab XMLRibbonTab
        {
            get
            {
                return m_xmlRibbonTab;
            }
        }

        /// <summary>
        /// Ordering reads and writes go straight to the XML tab, so setting NodeIndex changes the
        /// tab's Index in the definition.
        /// </summary>
        internal override int NodeIndex
        {
            get
            {
                return m_xmlRibbonTab.Index;
            }
            set
            {
                m_xmlRibbonTab.Index = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        internal _RibbonTabNode(XMLRibbonTab xmlRibbonTab)
            : base(CustomizeNodeType.RibbonTab, xmlRibbonTab.Key)
        {
            m_xmlRibbonTab = xmlRibbonTab;
            Text = GetRealText(xmlRibbonTab.Label, xmlRibbonTab.Key);
            // The context menu and property object both receive this node, so edits made through
            // them act on this tab.
            ContextMenuStrip = new RibbonTabContextMenu(this);
            PropertiesObject = new RibbonTabProperty(this);
        }

        /// <summary>
        /// 加载控件定义XML对象
        /// </summary>
        internal override void LoadXMLRibbonElement()
        {
            base.LoadXMLRibbonElement();

            for (int i = 0; i < m_xmlRibbonTab.Items.Count; i++)
            {
                XMLRibbonGroup xmlRibbonGroup = m_xmlRibbonTab.Items[i];

                // Groups already present by key are reused instead of duplicated, so loading twice
                // does not double the children. For example, a tab with groups A and B loaded
                // again keeps two group nodes.
                if (!IsContain(xmlRibbonGroup.Key))
                {
                    _RibbonGroupNode ribbonGroupNode = new _RibbonGroupNode(xmlRibbonGroup);
                    AddNode(ribbonGroupNode);
                }

                // Both newly created and existing group nodes reload their children from XML.
                _RibbonGroupNode n = this[xmlRibbonGroup.Key] as _RibbonGroupNode;
                n.LoadXMLRibbonElement();
            }
        }

        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            _CustomizeNodeBase findNode = null;
            // The match uses reference equality: only the exact XMLRibbonTab object wrapped here
            // matches, not an equal copy.
            if (m_xmlRibbonTab == xmlBase)
            {
                findNode = this;
            }
            else
            {
                for (int i = 0; i < this.Nodes.Count; i++)
                {
                    // Children are searched in order, and the first non-null result from any
                    // subtree is returned.
                    findNode = (this.Nodes[i] as _CustomizeNodeBase).FindNodeByXMLBase(xmlBase);
                    if (findNode != null)
                    {
                        break;
                    }
                }
            }

            return findNode;
        }

        internal override XMLCommandBase GetXMLBase()
        {
            return m_xmlRibbonTab;
        }

        internal override _CustomizeNodeBase CreateNode(XMLCommandType commandType)
        {
            _CustomizeNodeBase newNode = null;

            try
            {

                // The tab creates the XML element, and the result is wrapped as a ribbon group
                // node. Exceptions are logged, and null is returned.
                XMLCommandBase newCommandBase = m_xmlRibbonTab.CreateElement(commandType);
                newNode = new _RibbonGroupNode(newCommandBase as XMLRibbonGroup);
                AddNode(newNode);
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }

            return newNode;
        }

        internal override bool CanPasteFrom(_CustomizeNodeBase sourceNode)
        {
            bool refreshNode = false;
            try
            {
                // Only ribbon group nodes may be pasted into a tab. A null source throws, the
                // exception is logged, and false is returned.
                if (sourceNode.NodeType == CustomizeNodeType.RibbonGroup)
                {
                    refreshNode = true;
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return refreshNode;
        }
    }
}
