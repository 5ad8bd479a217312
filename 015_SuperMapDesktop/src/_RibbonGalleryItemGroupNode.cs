/*
 * Represents a group of gallery items in the customize tree, wrapping an XMLRibbonGalleryItemGroup
 * and mirroring its Items as child _RibbonGalleryItemNode nodes. LoadXMLRibbonElement builds the
 * children from the XML list. FindNodeByXMLBase checks this node first and then searches its
 * children depth first. CreateNode adds a new gallery item both to the XML group and to the tree,
 * and CanPasteFrom accepts only gallery item nodes. NodeIndex reads and writes the XML group's
 * Index directly.
 */
using SuperMap.Desktop.Properties;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Ribbon中的GalleryItemGroup在UI框架中对应的树节点
    /// </summary>
    internal class _RibbonGalleryItemGroupNode : _CustomizeNodeBase
    {
        /// <summary>
        /// RibbonGalleryItemGroup所对应的XMLRibbonGalleryItemGroup对象
        /// </summary>
        private XMLRibbonGalleryItemGroup m_xmlRibbonGalleryItemGroup;

        /// <summary>
        /// RibbonGalleryItemGroup所对应的XMLRibbonGalleryItemGroup对象
        /// </summary>
        internal XMLRibbonGalleryItemGroup XMLRibbonGalleryItemGroup
        {
            get
            {
                return this.m_xmlRibbonGalleryItemGroup;
            }
        }

        /// <summary>
        /// 节点在父节点下的索引
        /// </summary>
        internal override int NodeIndex
        {
            get
            {
                return this.m_xmlRibbonGalleryItemGroup.Index;
            }
            set
            {
                this.m_xmlRibbonGalleryItemGroup.Index = value;
            }
        }

        /// <summary>
        /// RibbonGalleryItemGroup构造函数
        /// </summary>
        /// <param name="xmlRibbonGalleryItemGroup"></param>
        internal _RibbonGalleryItemGroupNode(XMLRibbonGalleryItemGroup xmlRibbonGalleryItemGroup)
            : base(CustomizeNodeType.GalleryItemGroup, xmlRibbonGalleryItemGroup.Key)
        {
            //获取UI树节点对应的XMLRibbonGalleryItemGroup
            this.m_xmlRibbonGalleryItemGroup = xmlRibbonGalleryItemGroup;

            this.Text = GetRealText(xmlRibbonGalleryItemGroup.Label, xmlRibbonGalleryItemGroup.Key);

            //设置上下文菜单
            this.ContextMenuStrip = new RibbonGalleryGroupContextMenu(this);
            this.PropertiesObject = new RibbonGalleryItemGroupProperty(this);
        }

        /// <summary>
        /// 依据XMLRibbonElement创建整个Node树
        /// </summary>
        internal override void LoadXMLRibbonElement()
        {
            base.LoadXMLRibbonElement();
            // Null entries in the XML list are skipped, so tree positions can differ from
            // positions in Items. For example, Items of A, null, B yields two children.
            for (int i = 0; i < this.m_xmlRibbonGalleryItemGroup.Items.Count; i++)
            {
                XMLRibbonGalleryItem item = this.m_xmlRibbonGalleryItemGroup.Items[i];
                if (item != null)
                {
                    _RibbonGalleryItemNode galleryItemNode = new _RibbonGalleryItemNode(item);
                    // The child is attached before its own load runs, so it is already in the tree
                    // while its subtree is built.
                    this.AddNode(galleryItemNode);
                    galleryItemNode.LoadXMLRibbonElement(); 
                }
            }
        }

        /// <summary>
        /// 依据XMLBase查找对应的UI框架的树节点
        /// </summary>
        /// <param name="xmlBase">XML元素基类</param>
        /// <returns>找寻到的树节点</returns>
        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            _CustomizeNodeBase nodeBase = null;
            // Returns this node when it wraps xmlBase. Otherwise each child is asked in order, and
            // the first non-null answer is returned; null means neither this group nor any
            // descendant wraps xmlBase.
            if (this.m_xmlRibbonGalleryItemGroup == xmlBase)
            {
                nodeBase = this;
            }
            else
            {
                for (int i = 0; i < this.Nodes.Count; i++)
                {
                    // Every child must be a _CustomizeNodeBase, because the as cast yields null
                    // for any other TreeNode type.
                    nodeBase = (this.Nodes[i] as _CustomizeNodeBase).FindNodeByXMLBase(xmlBase);

                    if (nodeBase != null)
                    {
                        break;
                    }
                }
            }

            return nodeBase;
        }

        /// <summary>
        /// 获取XMLRibbonGalleryItemGroup指向的XMLCommandBase
        /// </summary>
        /// <returns>XMLRibbonGalleryItemGroup指向的XMLCommandBase</returns>
        internal override XMLCommandBase GetXMLBase()
        {
            return this.m_xmlRibbonGalleryItemGroup;
        }

        /// <summary>
        /// 按照指定的XMLCommandType创建新的元素
        /// </summary>
        /// <param name="commandType">Ribbon控件对应的Command类型</param>
        /// <returns>treeNodeBase创建新元素</returns>
        internal override _CustomizeNodeBase CreateNode(XMLCommandType commandType)
        {
            // commandType is not consulted: a gallery item is always created, first in the XML
            // group and then as a tree node.
            XMLCommandBase command = this.m_xmlRibbonGalleryItemGroup.CreateElement(XMLCommandType.GalleryItem);
            _RibbonGalleryItemNode _itemNode = new _RibbonGalleryItemNode(command as XMLRibbonGalleryItem);
            // The new node is returned without LoadXMLRibbonElement being called on it.
            this.AddNode(_itemNode);
            return _itemNode;
        }

        /// <summary>
        /// 该节点是否可以粘贴自某节点
        /// </summary>
        /// <param name="sourceNode">源节点</param>
        /// <returns></returns>
        internal override bool CanPasteFrom(_CustomizeNodeBase sourceNode)
        {
            bool canPaste = false;
            try
            {
                // Only gallery item sources are accepted. A null sourceNode throws inside the try,
                // is logged, and the method returns false.
                if (sourceNode.NodeType == CustomizeNodeType.GalleryItem)
                {
                    canPaste = true;
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return canPaste;
        }
    }
}
