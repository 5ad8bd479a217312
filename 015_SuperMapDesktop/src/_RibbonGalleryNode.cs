/*
 * Tree node for a ribbon gallery, a command that holds item groups and items. LoadXMLRibbonElement
 * builds the subtree: after the base load, it adds and loads a child node for each non-null item
 * group, then loads the gallery's items through LoadRibbonCommands. CreateNode has the XML gallery
 * create a new element before wrapping it in a node, and CanPasteFrom widens the base rule to
 * accept gallery item groups. FindNodeByXMLBase checks this node first and then asks each child in
 * turn.
 */
using System;
using SuperMap.Desktop.Properties;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 皇带图块节点
    /// </summary>
    internal class _RibbonGalleryNode : _RibbonCommandsNodeBase
    {
        private XMLRibbonGallery m_xmlRibbonGallery;

        internal XMLRibbonGallery XMLRibbonGallery
        {
            get
            {
                return m_xmlRibbonGallery;
            }
        }

        internal override int NodeIndex
        {
            get
            {
                return m_xmlRibbonGallery.Index;
            }
            set
            {
                m_xmlRibbonGallery.Index = value;
            }
        }

        internal _RibbonGalleryNode(XMLRibbonGallery xmlRibbonGallery)
            : base(CustomizeNodeType.Gallery, xmlRibbonGallery.Key)
        {
            m_xmlRibbonGallery = xmlRibbonGallery;
            this.Text = GetRealText(m_xmlRibbonGallery.Label, m_xmlRibbonGallery.Key);
            this.ContextMenuStrip = new RibbonGalleryContextMenu(this);
            this.PropertiesObject = new RibbonGalleryProperty(this);
        }

        /// <summary>
        /// 添加节点到界面中
        /// </summary>
        internal override void LoadXMLRibbonElement()
        {
            base.LoadXMLRibbonElement();
            for (int i = 0; i < m_xmlRibbonGallery.ItemGroups.Count; i++)
            {
                XMLRibbonGalleryItemGroup xmlItemGroup = m_xmlRibbonGallery.ItemGroups[i];
                // Null entries in ItemGroups are skipped and get no tree node.
                if (xmlItemGroup != null)
                {
                    _RibbonGalleryItemGroupNode itemGroupNode = new _RibbonGalleryItemGroupNode(xmlItemGroup);
                    // Each group is attached to this node before its own subtree is loaded.
                    this.AddNode(itemGroupNode);
                    itemGroupNode.LoadXMLRibbonElement();
                }
            }
            LoadRibbonCommands(m_xmlRibbonGallery.Items);
        }


        
        public override _CustomizeNodeBase  FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            _CustomizeNodeBase findedNode = null;
            if (m_xmlRibbonGallery == xmlBase)
            {
                findedNode = this;
            }
            else
            {
                // Each child is asked in turn and the first non-null match wins; deeper levels are
                // reached through the children's own overrides.
                for (int i = 0; i < this.Nodes.Count; i++)
                {
                    findedNode = (this.Nodes[i] as _CustomizeNodeBase).FindNodeByXMLBase(xmlBase);
                    if (findedNode != null)
                    {
                        break;
                    }
                }
            }
            return findedNode;
        }

        /// <summary>
        /// 获取 节点对象相关联的XMLCommandBase 对象
        /// </summary>
        /// <returns></returns>
        internal override XMLCommandBase GetXMLBase()
        {
            return m_xmlRibbonGallery;

        }

        internal override _CustomizeNodeBase CreateNode(XMLCommandType commandType)
        {
            _CustomizeNodeBase elementNode = null;
            try
            {
                // The element is created by the XML gallery first and then wrapped in a tree node,
                // so the data and its node are made together.
                XMLCommandBase xmlCommandBaseNew = m_xmlRibbonGallery.CreateElement(commandType);
                // Item groups get their own node type directly; every other command type goes
                // through the shared _CustomizeNodeBase.CreateNode factory.
                if (commandType == XMLCommandType.GalleryItemGroup)
                {
                    elementNode = new _RibbonGalleryItemGroupNode(xmlCommandBaseNew as XMLRibbonGalleryItemGroup);
                    AddNode(elementNode);
                }
                else
                {
                    elementNode = _CustomizeNodeBase.CreateNode(xmlCommandBaseNew);
                    AddNode(elementNode);
                }                
            }
            catch (Exception e)
            {
                // On failure, the stack trace goes to the application output and the method
                // returns null.
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            
            return elementNode;
        }
        internal override bool CanPasteFrom(_CustomizeNodeBase sourceNode)
        {
            bool result = base.CanPasteFrom(sourceNode);
            try
            {
                if (!result)
                {
                    // GalleryItemGroup is let in only when the base rule refuses, so a gallery
                    // accepts everything the base accepts plus item groups.
                    if (sourceNode.NodeType == CustomizeNodeType.GalleryItemGroup )
                    {
                        result = true;
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return result;
        }
    }
}
