/*
 * Tree node for one ribbon group in the customize view, wrapping an XMLRibbonGroup. The
 * constructor sets the node's text, context menu and property grid object. LoadXMLRibbonElement
 * then fills the children: first the group's dialog box launcher, then the command items. New
 * children are created in the XML element first and then wrapped as tree nodes; a launcher is
 * inserted at the top, while other commands are appended. Pasting also accepts a launcher node
 * even where the base class refuses it.
 */
using System;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class _RibbonGroupNode : _RibbonCommandsNodeBase
    {
        #region 成员变量
        /// <summary>
        /// The XML element this node mirrors; NodeIndex, GetXMLBase and CreateNode all work through
        /// it.
        /// </summary>
        private XMLRibbonGroup m_xmlRibbonGroup;
        #endregion

        #region 属性

        internal XMLRibbonGroup XMLRibbonGroup
        {
            get { return m_xmlRibbonGroup; }
        }

        internal override int NodeIndex
        {
            get
            {
                return this.m_xmlRibbonGroup.Index;
            }
            set
            {
                this.m_xmlRibbonGroup.Index = value;
            }
        }
        #endregion

        #region 构造函数

        internal _RibbonGroupNode(XMLRibbonGroup xmlRibbonGroup)
            : base(CustomizeNodeType.RibbonGroup, xmlRibbonGroup.Key)
        {
            m_xmlRibbonGroup = xmlRibbonGroup;
            this.Text = GetRealText(xmlRibbonGroup.Label, xmlRibbonGroup.Key);
            ContextMenuStrip = new RibbonGroupContextMenu(this);
            this.PropertiesObject = new RibbonGroupProperty(this);
        }
        #endregion

        #region 方法

        internal override void LoadXMLRibbonElement()
        {
            // The base class runs first, then this group adds its launcher and items.
            base.LoadXMLRibbonElement();

            // 新建对话框启动器节点
            if (m_xmlRibbonGroup.DialogBoxLauncher != null && m_xmlRibbonGroup.DialogBoxLauncher.Key != null
                && !String.IsNullOrEmpty(m_xmlRibbonGroup.Key))
            {
                _DialogBoxLauncherNode dialogBoxLauncherNode;
                // A new launcher node is added only when IsContain finds no child with the
                // launcher's key. In either case the child is then fetched by that key and its
                // content loaded, so repeated loads do not add a second launcher.
                if (!IsContain(m_xmlRibbonGroup.DialogBoxLauncher.Key))
                {
                    dialogBoxLauncherNode = new _DialogBoxLauncherNode(m_xmlRibbonGroup.DialogBoxLauncher);
                    AddNode(dialogBoxLauncherNode);
                }

                _DialogBoxLauncherNode dialogNode = this[m_xmlRibbonGroup.DialogBoxLauncher.Key] as _DialogBoxLauncherNode;
                dialogNode.LoadXMLRibbonElement();
            }


            // Command items load after the launcher, so the launcher stays ahead of them.
            LoadRibbonCommands(m_xmlRibbonGroup.Items);

        }

        public override _CustomizeNodeBase FindNodeByXMLBase(XMLCommandBase xmlBase)
        {
            _CustomizeNodeBase node = null;
            // A reference match on this node's own element returns this node. Otherwise each child
            // is searched in order, the first non-null result wins, and null is returned if no
            // child matches.
            if (m_xmlRibbonGroup == xmlBase)
            {
                node = this;
            }
            else
            {
                for (int i = 0; i < Nodes.Count; i++)
                {
                    node = (Nodes[i] as _CustomizeNodeBase).FindNodeByXMLBase(xmlBase);
                    if (node != null)
                    {
                        break;
                    }
                }
            }

            return node;
        }

        internal override XMLCommandBase GetXMLBase()
        {
            return m_xmlRibbonGroup;
        }

        internal override _CustomizeNodeBase CreateNode(XMLCommandType commandType)
        {
            _CustomizeNodeBase createNode = null;
            try
            {
                // The XML element is created first, so the new tree node wraps an element that
                // already belongs to the group.
                XMLCommandBase commandBase = m_xmlRibbonGroup.CreateElement(commandType);

                createNode = _CustomizeNodeBase.CreateNode(commandBase);
                if (createNode is _DialogBoxLauncherNode)
                {
                    // A launcher goes to position 0 so it stays first among the children, matching
                    // the load order.
                    Nodes.Insert(0, createNode);
                }
                else
                {
                    AddNode(createNode);
                }
            }
            catch (Exception ex)
            {
                // If creation fails before the node exists, the stack trace is logged and null is
                // returned.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return createNode;
        }

        internal override bool CanPasteFrom(_CustomizeNodeBase sourceNode)
        {
            bool can = base.CanPasteFrom(sourceNode);
            try
            {
                // 除了原有的 ribbonGroup 可以粘贴的子对象之外，ribbonGroup 还可以粘贴 DialogBoxLauncher，
                // 因为 DialogBoxLauncher 群组中只能有一个 DialogBoxLauncher，所以在粘贴操作中会有些不同。
                // 粘贴 DialogBoxLauncher 时，只能替换原有的 DialogBoxLauncher 节点。
                if (!can && sourceNode.NodeType == CustomizeNodeType.DialogBoxLauncher)
                {
                    can = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return can;

        }
        #endregion
    }
}
