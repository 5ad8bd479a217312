/*
 * Defines customization-tree nodes that each wrap one XML command object: a backstage tab, a
 * recent-file group and a context-menu button. It also defines an abstract base for nodes holding
 * a list of ribbon commands. Each node takes its ID and caption from its XML object when it is
 * built and returns that same object from GetXMLBase, which the base node class relies on when
 * adding, inserting, pasting and removing nodes. The command-list base builds one child per XML
 * command through the shared factory and accepts pastes of eleven control node types only.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _BackstageTabNode : _CustomizeNodeBase
    {
        private XMLBackstageTab m_xmlBackstageTab;

        internal XMLBackstageTab XMLBackstageTab
        {
            get
            {
                return this.m_xmlBackstageTab;
            }
        }
        /// <summary>
        /// 节点的Index
        /// </summary>
        internal override int NodeIndex
        {
            // The index is read from and written to the wrapped XML tab, so AddNode's sorting and
            // the saved XML share one value.
            get
            {
                return m_xmlBackstageTab.Index;
            }
            set
            {
                m_xmlBackstageTab.Index = value;
            }
        }

        /// <summary>
        /// The base constructor reads the tab's Key before this body runs, so a null argument
        /// throws there. The caption is the raw Label, with no fallback to the key as button nodes
        /// have.
        /// </summary>
        internal _BackstageTabNode(XMLBackstageTab xmlBackstageTab)
            : base(CustomizeNodeType.BackstageTab, xmlBackstageTab.Key)
        {
            this.m_xmlBackstageTab = xmlBackstageTab;
            this.Text = xmlBackstageTab.Label;
            this.ContextMenuStrip = new BackstageTabContextMenu(this);
            this.PropertiesObject = new BackstageTabProperty(this);
        }
        /// <summary>
        /// 根据指定的关联XMLBase查找节点
        /// </summary>
        /// <param name="xmlBase">子节点关联的XMLBase</param>
        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            // Compares by reference and only against this node itself; child nodes are not
            // searched.
            if (this.m_xmlBackstageTab == xmlBase)
            {
                return this;
            }
            return null;
        }
        /// <summary>
        /// 加载节点的UI元素
        /// </summary>
        internal override void LoadXMLRibbonElement()
        {
            base.LoadXMLRibbonElement();
        }

        internal override XMLCommandBase GetXMLBase()
        {
            // Returning the wrapped tab lets the base class's AddNode, InsertNode and RemoveItself
            // act on the XML model; AddNode refuses any node whose XML base is null.
            return this.m_xmlBackstageTab;
        }
    }

    /// <summary>
    /// 所有命令类型组
    /// RibbobGroup
    /// _ContextMenuGroupNode
    /// BackstageButtonDropDown
    /// _DockBarGroupNode
    /// _StatusBarNode
    /// </summary>
    internal abstract class _RibbonCommandsNodeBase : _CustomizeNodeBase
    {
        internal _RibbonCommandsNodeBase(CustomizeNodeType nodeType, string id)
            : base(nodeType, id)
        {

        }

        /// <summary>
        /// Builds a child for each non-null command through the static factory. The node is added
        /// before it is loaded. A null node from the factory, for example for an unmapped command
        /// type, is refused by AddNode and then skipped for loading.
        /// </summary>
        protected void LoadRibbonCommands(XMLRibbonCommandCollection xmlCommands)
        {
            for (int i = 0; i < xmlCommands.Count; i++)
            {
                XMLRibbonCommand xmlCommand = xmlCommands[i];
                if (xmlCommand != null)
                {
                    _CustomizeNodeBase node = _CustomizeNodeBase.CreateNode(xmlCommand);
                    this.AddNode(node);
                    if (node != null)
                    {
                        node.LoadXMLRibbonElement();
                    }
                }
            }
        }
        /// <summary>
        /// 当前节点是否能从源功能节点粘贴过来
        /// </summary>
        /// <param name="sourceNode">源功能节点</param>
        /// <returns>要是允许返回True，否则false</returns>
        internal override bool CanPasteFrom(_CustomizeNodeBase sourceNode)
        {
            // Stays false when sourceNode is null: reading NodeType throws, the stack trace goes
            // to the output window, and false is returned.
            bool result = false;
            try
            {
                CustomizeNodeType nodeType = sourceNode.NodeType;
                // Only these eleven control types may be pasted into a command group; any other
                // source type, such as a group, tab or gallery item group, is refused.
                if (nodeType == CustomizeNodeType.Button || nodeType == CustomizeNodeType.ButtonDropDown || nodeType == CustomizeNodeType.CheckBox
                    || nodeType == CustomizeNodeType.ColorButton || nodeType == CustomizeNodeType.ComboBox || nodeType == CustomizeNodeType.Gallery
                    || nodeType == CustomizeNodeType.IntegerUpDown || nodeType == CustomizeNodeType.Label || nodeType == CustomizeNodeType.Separator
                    || nodeType == CustomizeNodeType.TextBox || nodeType == CustomizeNodeType.Box)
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
    }

    /// <summary>
    /// Recent-file list node; both its ID and its caption are taken from the group's Text.
    /// </summary>
    internal class _RecentFileGroupNode : _RibbonCommandsNodeBase
    {
        private XMLRecentFileGroup m_xmlRecentFileGroup;

        internal _RecentFileGroupNode(XMLRecentFileGroup xmlRecentFileGroup)
            : base(CustomizeNodeType.RecentFileGroup, xmlRecentFileGroup.Text)
        {
            this.m_xmlRecentFileGroup = xmlRecentFileGroup;
            this.Text = xmlRecentFileGroup.Text;
        }

        /// <summary>
        /// 加载节点的UI元素
        /// </summary>
        internal override void LoadXMLRibbonElement()
        {
            base.LoadXMLRibbonElement();
            try
            {
                // Unlike LoadRibbonCommands, each recent-file child is built directly rather than
                // through the factory, and is loaded before it is added. An exception ends the
                // loop, leaving the children added so far in place.
                for (int i = 0; i < this.m_xmlRecentFileGroup.RecentFiles.Count; i++)
                {
                    XMLRecentFile item = this.m_xmlRecentFileGroup.RecentFiles[i];
                    _RecentFileNode node = new _RecentFileNode(item);
                    node.LoadXMLRibbonElement();
                    this.AddNode(node);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        internal override XMLCommandBase GetXMLBase()
        {
            return this.m_xmlRecentFileGroup;
        }
    }

    internal class _ContextMenuButtonNode : _CustomizeNodeBase
    {
        XMLContextMenuButton m_xmlContextMenuButton;

        /// <summary>
        /// XmlContextMenuButton
        /// </summary>
        internal XMLContextMenuButton XMLContextMenuButton
        {
            get
            {
                return this.m_xmlContextMenuButton;
            }
        }

        /// <summary>
        /// The caption is the raw Label and the right-click menu is the same command menu type
        /// ribbon buttons use. NodeIndex is not overridden, so AddNode sorts this node by the base
        /// class's own index field, which starts at 0.
        /// </summary>
        internal _ContextMenuButtonNode(XMLContextMenuButton xmlContextMenuButton)
            : base(CustomizeNodeType.ContextMenuButton, xmlContextMenuButton.Key)
        {
            this.m_xmlContextMenuButton = xmlContextMenuButton;
            this.Text = this.m_xmlContextMenuButton.Label;
            this.ContextMenuStrip = new RibbonCommandContextMenu(this);
            this.PropertiesObject = new ContextMenuButtonProperty(this);
        }

        /// <summary>
        /// 加载节点的UI元素
        /// </summary>
        internal override void LoadXMLRibbonElement()
        {
            base.LoadXMLRibbonElement();
        }

        internal override XMLCommandBase GetXMLBase()
        {
            return this.m_xmlContextMenuButton;
        }
    }
}
