using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Tree node for a dock bar group; its children are the group's dock bars.
    /// </summary>
    internal class _DockBarGroupNode : _CustomizeNodeBase
    {
        private XMLDockBarGroup m_xmlDockBarGroup;

        internal XMLDockBarGroup XMLDockBarGroup
        {
            get { return m_xmlDockBarGroup; }
        }

        internal _DockBarGroupNode(XMLDockBarGroup xmlDockBarGroup)
            : base(CustomizeNodeType.DockGroup, xmlDockBarGroup.Key)
        {
            m_xmlDockBarGroup = xmlDockBarGroup;
            this.Text = xmlDockBarGroup.Key;
            this.ContextMenuStrip = new DockBarGroupContextMenu(this);
            this.PropertiesObject = new DockBarGroupProperty(this);
        }

        internal override void LoadXMLRibbonElement()
        {
            base.LoadXMLRibbonElement();
            for (int i = 0; i < m_xmlDockBarGroup.DockBars.Count; i++)
            {
                XMLDockBar xmlDockBar = m_xmlDockBarGroup.DockBars[i] as XMLDockBar;
                if (xmlDockBar != null)
                {
                    _DockBarNode dockBarNode = new _DockBarNode(xmlDockBar);
                    dockBarNode.LoadXMLRibbonElement();
                    this.AddNode(dockBarNode);
                }
            }
        }

        internal override XMLCommandBase GetXMLBase()
        {
            return m_xmlDockBarGroup;
        }

        internal override _CustomizeNodeBase CreateNode(XMLCommandType commandType)
        {
            _CustomizeNodeBase createNode = null;
            try
            {
                createNode = _CustomizeNodeBase.CreateNode(m_xmlDockBarGroup.CreateElement(commandType));
                AddNode(createNode);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return createNode;
        }

        internal override bool CanPasteFrom(_CustomizeNodeBase sourceNode)
        {
            return sourceNode != null && sourceNode.NodeType == CustomizeNodeType.DockBar;
        }
    }
}
