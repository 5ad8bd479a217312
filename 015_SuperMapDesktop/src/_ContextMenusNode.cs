/*
 * Acts as the tree node that holds all context menu definitions in the customize tree.
 * LoadXMLContextMenus must run first: it stores the XMLContextMenus collection that CreateNode,
 * AddNode and GetXMLBase rely on, and it builds one child node per definition. New children,
 * whether loaded or created, go through AddNode, which keeps siblings ordered by NodeIndex and
 * skips definitions whose key the default-value creator reports as enabled. Only context menu
 * nodes are accepted for pasting.
 */
using System;

namespace SuperMap.Desktop
{
    internal class _ContextMenusNode: _CustomizeNodeBase
    {
        /// <summary>
        /// This field stays null until LoadXMLContextMenus runs, so CreateNode, AddNode and
        /// GetXMLBase depend on that call.
        /// </summary>
        XMLContextMenus m_xmlContextMenus;

        internal _ContextMenusNode()
            : base(CustomizeNodeType.ContextMenus, "m_contextMenus")
        {
            this.Text = SuperMap.Desktop.Properties.CustomizeResources.String_ContextMenus;
            this.ContextMenuStrip = new ContextMenusContextMenu(this);
        }

        internal void LoadXMLContextMenus(XMLContextMenus xmlContextMenus)
        {
            m_xmlContextMenus = xmlContextMenus;            
            for (int i = 0; i < m_xmlContextMenus.ContextMenus.Count; i++)
            {
                XMLContextMenu xmlContextMenu = m_xmlContextMenus.ContextMenus[i];
                _ContextMenuNode rootNode = new _ContextMenuNode(xmlContextMenu);
                // Each context menu node loads its own child elements before being inserted into
                // this node.
                rootNode.LoadXMLRibbonElement();
                AddNode(rootNode);
            }
        }

        internal override _CustomizeNodeBase CreateNode(XMLCommandType commandType)
        {
            _CustomizeNodeBase newNode = null;
            try
            {

                // The commandType argument is ignored: this node only ever creates context menu
                // elements. If the collection is not loaded, the exception is logged and null is
                // returned.
                XMLContextMenu newCommandBase = m_xmlContextMenus.CreateElement(XMLCommandType.ContextMenu) as XMLContextMenu;
                newNode = new _ContextMenuNode(newCommandBase);
                AddNode(newNode);
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }

            return newNode;
        }
        internal override bool AddNode(_CustomizeNodeBase subNode)
        {
            bool isAdd = false;
            try
            {
                // A null node, or one already among the children, is rejected and false is
                // returned.
                if (subNode != null && !Nodes.Contains(subNode))
                {
                    bool keyExist = false;
                    if (subNode.ID != null && !subNode.ID.Equals(""))
                    {
                        // The cast assumes the sub node is a _ContextMenuNode. Any exception from
                        // the lookup is caught below, and false is returned.
                        _ContextMenuNode contextMenunode = subNode as _ContextMenuNode;
                        keyExist = (m_xmlContextMenus.XMLCreator.DefaultValueCreator as ContextMenuDefaultValueCreator)
                            .IsKeyEnabled(contextMenunode.XMLContextMenu, contextMenunode.XMLContextMenu.Key);
                    }

                    // When the creator reports the key as enabled, the node is not added, and
                    // false is returned.
                    if (!keyExist)
                    {
                        int index = subNode.NodeIndex;
                        // The node is inserted before the first child with a strictly greater
                        // NodeIndex. For example, with children at 0, 2 and 5, a new node with
                        // index 3 lands at position 2, before index 5. A node with an equal index
                        // goes after the existing ones.
                        for (int i = 0; i < Nodes.Count; i++)
                        {
                            int treeIndex = (this.Nodes[i] as _CustomizeNodeBase).NodeIndex;
                            if (treeIndex > index)
                            {
                                this.Nodes.Insert(i, subNode);
                                isAdd = true;
                                break;
                            }
                        }

                        // No child had a greater index, including when there are no children, so
                        // the node is appended at the end.
                        if (!isAdd)
                        {
                            this.Nodes.Add(subNode);
                            isAdd = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return isAdd;
        }


        internal override XMLCommandBase GetXMLBase()
        {
            return m_xmlContextMenus;
        }

        /// <summary>
        /// Only context menu nodes may be pasted here. A null source throws, the exception is
        /// logged, and false is returned.
        /// </summary>
        internal override bool CanPasteFrom(_CustomizeNodeBase sourceNode)
        {
            bool refreshNode = false;
            try
            {
                if (sourceNode.NodeType == CustomizeNodeType.ContextMenu)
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
