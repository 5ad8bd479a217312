/*
 * The tree node for the ribbon as a whole, filled with child nodes for the tabs of an XMLRibbon.
 * LoadXMLRibbonElement takes ordinary tabs from Tabs when FormClassDictionary is null or empty.
 * Otherwise it takes them from the dictionary's empty-string entry and creates one contextual-tab
 * node for each non-empty form class key. FindNodeByXMLBase searches the children in order,
 * CreateNode asks the XMLRibbon for a new element and wraps it, and CanPasteFrom accepts only
 * ribbon tab and contextual tab nodes. Errors in creation and in the paste check are logged to the
 * application output.
 */
using System;
using SuperMap.Desktop;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _RibbonNode : _CustomizeNodeBase
    {
        /// <summary>
        /// The ribbon record is null until LoadXMLRibbonElement runs. CreateNode and GetXMLBase
        /// depend on it, so loading must come first.
        /// </summary>
        private XMLRibbon m_xmlRibbon;


        internal _RibbonNode()
            : base(CustomizeNodeType.Ribbon, "m_RibbonNode")
        {
            this.Text = Properties.CustomizeResources.String_RibbonTabsText;
            this.ContextMenuStrip = new RibbonContextMenu(this);
        }

        internal void LoadXMLRibbonElement(XMLRibbon xmlRibbon)
        {
            this.m_xmlRibbon = xmlRibbon;

            // Without form class grouping, Tabs is the only source, and the method returns before
            // any contextual tabs are considered.
            if (xmlRibbon.FormClassDictionary == null || xmlRibbon.FormClassDictionary.Count == 0)
            {
                LoadXMLRibbonTabCollection(xmlRibbon.Tabs);
                return;
            }

            // The empty key holds the tabs not tied to a form class. They are loaded first, so
            // their nodes come before the contextual ones.
            if (xmlRibbon.FormClassDictionary.ContainsKey(string.Empty))
            {
                LoadXMLRibbonTabCollection(xmlRibbon.FormClassDictionary[string.Empty]);
            }

            // For example, with keys "" and "MapForm", the tabs under "" become tab nodes, and one
            // contextual node is made for "MapForm" from its own collection.
            foreach (var item in xmlRibbon.FormClassDictionary.Keys)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    _RibbonContextualTabNode contextualTab = new _RibbonContextualTabNode(item, xmlRibbon.FormClassDictionary[item], this.m_xmlRibbon);
                    this.AddNode(contextualTab);
                    contextualTab.LoadXMLRibbonElement();
                }
            }
        }

        private void LoadXMLRibbonTabCollection(XMLRibbonTabCollection xmlRibbonTabCollection)
        {
            for (int i = 0; i < xmlRibbonTabCollection.Count; i++)
            {
                XMLRibbonTab nodeXMLBase = xmlRibbonTabCollection[i];
                // Entries that are null, or that have a null or empty key, are skipped and get no
                // node.
                if (nodeXMLBase != null && nodeXMLBase.Key != null && !string.IsNullOrEmpty(nodeXMLBase.Key))
                {
                    // A key that already has a child node is not added again. If two entries share
                    // a key, the second creates no node and only calls LoadXMLRibbonElement again
                    // on the node made for the first.
                    if (!IsContain(nodeXMLBase.Key))
                    {
                        _RibbonTabNode ribbonTabNode = new _RibbonTabNode(nodeXMLBase);
                        AddNode(ribbonTabNode);
                    }
                    _RibbonTabNode tabNode = this[nodeXMLBase.Key] as _RibbonTabNode;
                    tabNode.LoadXMLRibbonElement();
                }
            }
        }

        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            _CustomizeNodeBase foundNode = null;
            for (int i = 0; i < this.Nodes.Count; i++)
            {
                // Depth-first search through the children. The first match wins, and null is
                // returned when no child finds the record.
                foundNode = (this.Nodes[i] as _CustomizeNodeBase).FindNodeByXMLBase(xmlBase);
                if (foundNode != null)
                {
                    break;
                }
            }
            return foundNode;
        }

        internal override _CustomizeNodeBase CreateNode(XMLCommandType commandType)
        {
            _CustomizeNodeBase node = null;
            try
            {
                // For a contextual tab, the new element's FormClassName is used as a dictionary
                // key. If that key is absent, KeyNotFoundException is caught and logged, and null
                // is returned.
                XMLRibbonTab newInstance = m_xmlRibbon.CreateElement(commandType) as XMLRibbonTab;
                // For any other command type no node is created and null is returned.
                if (commandType == XMLCommandType.RibbonTab)
                {
                    node = new _RibbonTabNode(newInstance);
                    this.AddNode(node);
                }
                else if (commandType == XMLCommandType.ContextualTab)
                {
                    node = new _RibbonContextualTabNode(newInstance.FormClassName, m_xmlRibbon.FormClassDictionary[newInstance.FormClassName], m_xmlRibbon);
                    this.AddNode(node);
                    node.LoadXMLRibbonElement();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return node;
        }

        internal override bool CanPasteFrom(_CustomizeNodeBase sourceNode)
        {
            bool bResult = false;
            try
            {
                // Only whole tabs can be pasted at ribbon level. A null source throws inside the
                // try, is logged, and yields false.
                if (sourceNode.NodeType == CustomizeNodeType.RibbonTab || sourceNode.NodeType == CustomizeNodeType.RibbonContextualTab)
                {
                    bResult = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bResult;
        }

        internal override XMLCommandBase GetXMLBase()
        {
            return m_xmlRibbon;
        }
    }
}
