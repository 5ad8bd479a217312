/*
 * Root tree node for one form's status bar, wrapping an XMLStatusBar and keyed and labelled by its
 * FormClassName. Loading walks the bar's Items and turns each into the matching item node through
 * GetUINode. CreateNode first asks the XMLStatusBar to create a new element, then wraps it the
 * same way and attaches it. CanPasteFrom admits only the six status-bar item node types.
 * Exceptions in the constructor, loading, creation and paste checks are written to the application
 * output instead of propagating.
 */
using System;
using System.Windows.Forms;

using SuperMap.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 状态栏的节点类。
    /// </summary>
    internal class _StatusBarNode : _CustomizeNodeBase
    {
        private XMLStatusBar m_xmlStatusBar;
        internal XMLStatusBar XMLStatusBar
        {
            get { return m_xmlStatusBar; }
        }
        /// <summary>
        /// The base receives FormClassName as its key, the same string that becomes the node text.
        /// </summary>
        internal _StatusBarNode(XMLStatusBar xmlStatusBar)
            : base(CustomizeNodeType.Statusbar, xmlStatusBar.FormClassName)
        {
            try
            {
                m_xmlStatusBar = xmlStatusBar;
                //赋值节点名称
                this.Text = xmlStatusBar.FormClassName;

                //设置ContextMenu和Properties对象
                ContextMenuStrip = new StatusBarContextMenu(this);
                PropertiesObject = new StatusBarProperty(this);
            }
            catch (Exception tmpExp)
            {
                Application.ActiveApplication.Output.Output(tmpExp.StackTrace, InfoType.Exception);
            }
        }
        internal override void LoadXMLRibbonElement()
        {
            base.LoadXMLRibbonElement();
            try
            {
                // This runs after base loading. An exception from any item ends the loop at that
                // item, and items already added stay in the tree.
                LoadRibbonCommands(m_xmlStatusBar.Items);
            }
            catch (Exception tmpExp)
            {
                Application.ActiveApplication.Output.Output(tmpExp.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 加Status下的命令节点
        /// </summary>
        /// <param name="xmlCommands"></param>
        protected void LoadRibbonCommands(XMLRibbonCommandCollection xmlCommands)
        {
            //遍历
            for (int i = 0; i < xmlCommands.Count; i++)
            {
                XMLRibbonCommand xmlCmd = xmlCommands[i];
                // Null entries are skipped without creating a node.
                if (xmlCmd != null)
                {
                    // GetUINode gives null for a command type outside its six cases. An exception
                    // then follows, and the catch in LoadXMLRibbonElement reports it.
                    _CustomizeNodeBase command = GetUINode(xmlCmd);
                    AddNode(command);
                    // The node is attached before it loads its own contents.
                    command.LoadXMLRibbonElement();
                }
            }
        }

        private _CustomizeNodeBase GetUINode(XMLRibbonCommand xmlRibbonCommand)
        {
            _CustomizeNodeBase commandNode = null;
            // The node class is chosen by CommandType, and the element is then cast with as to the
            // class that node expects. For example, Separator yields a _SeperatorStatusbarNode
            // whose text is "-".
            XMLCommandType commandType = xmlRibbonCommand.CommandType;
            if (commandType == XMLCommandType.Button)
            {
                commandNode = new _ButtonStatusbarNode(xmlRibbonCommand as XMLRibbonButton);
            }
            else if (commandType == XMLCommandType.ComboBox)
            {
               commandNode = new _ComboBoxStatusbarNode(xmlRibbonCommand as XMLRibbonComboBox);
            }
            else if (commandType == XMLCommandType.IntegerUpDown)
            {
                commandNode = new _IntegerUpDownStatusbarNode(xmlRibbonCommand as XMLRibbonIntegerUpDown);
            }
            else if (commandType == XMLCommandType.Label)
            {
                commandNode = new _LabelStatusbarNode(xmlRibbonCommand as XMLRibbonLabel);
            }
            else if (commandType == XMLCommandType.Separator)
            {
                commandNode = new _SeperatorStatusbarNode(xmlRibbonCommand as XMLRibbonSeparator);
            }
            else if (commandType == XMLCommandType.TextBox)
            {
                commandNode = new _TextBoxStatusbarNode(xmlRibbonCommand as XMLRibbonTextBox);
            }
            // This is null when the type is none of Button, ComboBox, IntegerUpDown, Label,
            // Separator or TextBox.
            return commandNode;
        }

        internal override _CustomizeNodeBase CreateNode(XMLCommandType commandType)
        {
            _CustomizeNodeBase commandNode = null;
            try
            {
                // The status bar creates the XML element before any node exists, so the new node
                // wraps an element produced by this bar.
                XMLCommandBase child = m_xmlStatusBar.CreateElement(commandType);
                if (commandType == XMLCommandType.Button)
                {
                    commandNode = new _ButtonStatusbarNode(child as XMLRibbonButton);
                }
                else if (commandType == XMLCommandType.ComboBox)
                {
                    commandNode = new _ComboBoxStatusbarNode(child as XMLRibbonComboBox);
                }
                else if (commandType == XMLCommandType.TextBox)
                {
                    commandNode = new _TextBoxStatusbarNode(child as XMLRibbonTextBox);
                }
                else if (commandType == XMLCommandType.Label)
                {
                    commandNode = new _LabelStatusbarNode(child as XMLRibbonLabel);
                }
                else if (commandType == XMLCommandType.IntegerUpDown)
                {
                    commandNode = new _IntegerUpDownStatusbarNode(child as XMLRibbonIntegerUpDown);
                }
                else if (commandType == XMLCommandType.Separator)
                {
                    commandNode = new _SeperatorStatusbarNode(child as XMLRibbonSeparator);
                }
                //加节点到状态栏
                AddNode(commandNode);
            }
            catch (Exception tmpExp)
            {
                // On any exception the method still returns commandNode, which is null if the
                // failure came before a node was built.
                Application.ActiveApplication.Output.Output(tmpExp.StackTrace, InfoType.Exception);
            }
            return commandNode;
        }
        internal override XMLCommandBase GetXMLBase()
        {
            return m_xmlStatusBar;
        }

        internal override bool CanPasteFrom(_CustomizeNodeBase sourceNode)
        {
            // This starts false, so an unlisted type or a thrown exception both give false. A null
            // sourceNode throws on NodeType, and the exception is reported.
            bool canPaste = false;
            try
            {
                // The six accepted types are exactly the item kinds that GetUINode and CreateNode
                // can build.
                if (sourceNode.NodeType == CustomizeNodeType.ButtonStatusbar
                    || sourceNode.NodeType == CustomizeNodeType.ComboBoxStatusbar
                    || sourceNode.NodeType == CustomizeNodeType.TextBoxStatusbar
                    || sourceNode.NodeType == CustomizeNodeType.LabelStatusbar
                    || sourceNode.NodeType == CustomizeNodeType.IntegerUpDownStatusbar
                    || sourceNode.NodeType == CustomizeNodeType.SeparatorStatusbar
                    )
                {
                    canPaste = true;
                }
            }
            catch (Exception tmpExp)
            {
                Application.ActiveApplication.Output.Output(tmpExp.StackTrace, InfoType.Exception);
            }
            return canPaste;
        }
    }

}
