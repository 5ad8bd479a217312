using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Tree node for a ribbon box; its children are the box's command items.
    /// </summary>
    internal class _RibbonBoxNode : _RibbonCommandsNodeBase
    {
        private XMLRibbonBox m_xmlRibbonBox;

        internal XMLRibbonBox XMLRibbonBox
        {
            get { return m_xmlRibbonBox; }
        }

        internal override int NodeIndex
        {
            get { return m_xmlRibbonBox.Index; }
            set { m_xmlRibbonBox.Index = value; }
        }

        internal _RibbonBoxNode(XMLRibbonBox xmlRibbonBox)
            : base(CustomizeNodeType.Box, xmlRibbonBox.Key)
        {
            m_xmlRibbonBox = xmlRibbonBox;
            this.Text = GetRealText(xmlRibbonBox.Label, xmlRibbonBox.Key);
            this.ContextMenuStrip = new RibbonBoxContextMenu(this);
            this.PropertiesObject = new RibbonBoxProperty(this);
        }

        internal override void LoadXMLRibbonElement()
        {
            base.LoadXMLRibbonElement();
            LoadRibbonCommands(m_xmlRibbonBox.Items);
        }

        internal override XMLCommandBase GetXMLBase()
        {
            return m_xmlRibbonBox;
        }

        internal override _CustomizeNodeBase CreateNode(XMLCommandType commandType)
        {
            _CustomizeNodeBase createNode = null;
            try
            {
                createNode = _CustomizeNodeBase.CreateNode(m_xmlRibbonBox.CreateElement(commandType));
                AddNode(createNode);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return createNode;
        }
    }
}
