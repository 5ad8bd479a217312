/*
 * Tree node for one context menu, wrapping an XMLContextMenu and shown under its FormClassName.
 * Loading first runs the base loading, then creates one _ContextMenuGroupNode per group entry and
 * attaches each before asking it to load its own contents. Nothing can be pasted onto this node.
 * FindNodeByXMLBase matches only the wrapped menu, by reference.
 */
using System.Windows.Forms;

using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 右键菜单的节点类。
    /// </summary>
    internal class _ContextMenuNode : _CustomizeNodeBase
    {

        private XMLContextMenu m_contextMenu;
        //暴漏出来，方便其它地方调用
        internal XMLContextMenu XMLContextMenu
        {
            get { return m_contextMenu; }
        }
        internal _ContextMenuNode(XMLContextMenu xmlContextMenu)
            : base(CustomizeNodeType.ContextMenu, xmlContextMenu.Key)
        {

            m_contextMenu = xmlContextMenu;
            Text = xmlContextMenu.FormClassName;

            ContextMenuStrip = new ContextMenuContextMenu(this);
            PropertiesObject = new ContextMenuProperty(this);
        }

        /// <summary>
        /// 加载右键菜单下的命令项
        /// </summary>
        public void LoadRibbonCommands(XMLContextMenuCommandCollection xmlMenuStripCommandCollection)
        {
            //先加载分组
            for (int i = 0; i < xmlMenuStripCommandCollection.Count; i++)
            {
                // Entries that are not XMLCommandGroup instances fail the as-cast and are skipped,
                // so only groups become children here.
                XMLCommandGroup xmlCommandGroup = xmlMenuStripCommandCollection[i] as XMLCommandGroup;
                if (xmlCommandGroup == null)
                {
                    continue;
                }
                _ContextMenuGroupNode node = new _ContextMenuGroupNode(xmlCommandGroup);
                // The group is added to this node before its own LoadXMLRibbonElement runs, so its
                // children load while it already sits in the tree.
                AddNode(node);
                node.LoadXMLRibbonElement();
            }
         
        }
        internal override void LoadXMLRibbonElement()
        {
            base.LoadXMLRibbonElement();
            LoadRibbonCommands(m_contextMenu.Groups);
           
        }
        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            if (m_contextMenu == xmlBase)
            {
                return this;
            }
            else
            {
                return null;
            }
        }
        internal override XMLCommandBase GetXMLBase()
        {
            return m_contextMenu;
        }

        internal override bool CanPasteFrom(_CustomizeNodeBase sourceNode)
        {
            // This always returns false, so no copied node of any type can be pasted directly onto
            // a context menu node.
            return false;
        }
    }
}
