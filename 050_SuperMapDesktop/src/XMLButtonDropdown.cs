/*
 * Models a drop-down button read from the XML UI description, holding its child commands in a list
 * kept sorted by each command's Index. Initialize lets the base class read the button's own
 * settings, then turns each element under the sub-items node into a command through BuildCommand,
 * which can create nested drop-downs that repeat the process. Merge folds another drop-down's
 * items into this one. It recurses into containers with a matching key and otherwise inserts by
 * the same Index rule, so layouts from several sources combine into one ordered list.
 */
using System;
using System.Xml;

namespace SuperMap.Desktop
{
    internal class XMLButtonDropdown : XMLButton
    {
        private DropDownButtonStyle m_dropdownButtonStyle;

        /// <summary>
        /// Created together with the object, so Items is never null and Merge can add to it even
        /// before Initialize runs.
        /// </summary>
        private XMLCommandCollection m_commands = new XMLCommandCollection();

        public XMLButtonDropdown()
        {
            m_commandType = XMLCommandType.ButtonDropdown;
        }

        public DropDownButtonStyle DropdownButtonStyle
        {
            get { return m_dropdownButtonStyle; }
            set { m_dropdownButtonStyle = value; }
        }

        internal override bool Initialize(XmlElement xmlNodeCommand)
        {
            // The base result is ignored, and this override always reports true.
            base.Initialize(xmlNodeCommand);

            XmlElement xmlNodeSubItems = xmlNodeCommand[g_NodeSubItems];

            if (xmlNodeSubItems != null)
            {
                XMLCommand subCommand;
                int index;
                // Only element children are built; comments, text and whitespace nodes are
                // skipped, and an element with an unknown name gets null from BuildCommand and is
                // dropped.
                foreach (XmlNode subNode in xmlNodeSubItems.ChildNodes)
                {
                    if (subNode is XmlElement)
                    {
                        subCommand = BuildCommand(subNode as XmlElement);
                        if (subCommand != null)
                        {
                            // index 越小代表排在左边
                            index = this.Items.Count;
                            for (int i = this.Items.Count - 1; i >= 0; i--)
                            {
                                if (this.Items[i].Index <= subCommand.Index)
                                {
                                    break;
                                }
                                index--;
                            }
                            // index equals Count when the new item belongs last, which Add
                            // handles; otherwise Insert shifts the later items right.
                            if (index < 0 || index == this.Items.Count)
                            {
                                this.Items.Add(subCommand);
                            }
                            else
                            {
                                this.Items.Insert(index, subCommand);
                            }
                        }
                    }
                }
            }

            return true;
        }

        public XMLCommandCollection Items
        {
            get { return m_commands; }
        }

        public static XMLCommand BuildCommand(XmlElement xmlNodeCommand)
        {
            XMLCommand xmlCommand = null;

            // Names are matched on LocalName with ordinal, case-sensitive Equals, so a namespace
            // prefix is ignored but the casing must match exactly.
            if (xmlNodeCommand.LocalName.Equals(g_ControlButton))
            {
                xmlCommand = new XMLButton();
            }
            else if (xmlNodeCommand.LocalName.Equals(g_ControlButtonDropdown))
            {
                xmlCommand = new XMLButtonDropdown();
            }
            else if (xmlNodeCommand.LocalName.Equals(g_ControlComboBox))
            {
                xmlCommand = new XMLComboBox();
            }
            else if (xmlNodeCommand.LocalName.Equals(g_ControlEditBox))
            {
                xmlCommand = new XMLTextBox();
            }
            else if (xmlNodeCommand.LocalName.Equals("checkBox"))
            {
                xmlCommand = new XMLCheckBox();
            }
            else if (xmlNodeCommand.LocalName.Equals("label"))
            {
                xmlCommand = new XMLLabel();
            }
            else if (xmlNodeCommand.LocalName.Equals(g_ControlColorButton))
            {
                xmlCommand = new XMLColorButton();
            }
            else if (xmlNodeCommand.LocalName.Equals(g_ControlSeparator))
            {
                xmlCommand = new XMLSeparator();
            }
            else if (xmlNodeCommand.LocalName.Equals(g_ControlIntegerUpDown))
            {
                xmlCommand = new XMLIntegerUpDown();
            }

            // Initialize runs only for recognized names; for a drop-down it recursively builds
            // that drop-down's own sub-items.
            if (xmlCommand != null)
            {
                xmlCommand.Initialize(xmlNodeCommand);
            }

            return xmlCommand;
        }

        public override void Merge(XMLCommand otherCommand)
        {
            // otherCommand must be an XMLButtonDropdown, because Items is read straight from the
            // cast result.
            XMLButtonDropdown otherDropdown = otherCommand as XMLButtonDropdown;

            int index;
            XMLCommand tempCommand;
            foreach (XMLCommand item in otherDropdown.Items)
            {
                // An existing entry is reused only when the incoming item is a container with a
                // non-empty Key already in Items; a non-container with a repeated key is inserted
                // as a second entry.
                if (item.IsContainer && item.Key != string.Empty && Items.Contains(item.Key))
                {
                    tempCommand = Items[item.Key];
                    tempCommand.Merge(item);
                }
                else
                {
                    // index 越小代表排在左边
                    index = this.Items.Count;
                    for (int i = this.Items.Count - 1; i >= 0; i--)
                    {
                        if (this.Items[i].Index <= item.Index)
                        {
                            break;
                        }
                        index--;
                    }
                    if (index < 0 || index == this.Items.Count)
                    {
                        this.Items.Add(item);
                    }
                    else
                    {
                        this.Items.Insert(index, item);
                    }
                }
            }
        }
    }
}
