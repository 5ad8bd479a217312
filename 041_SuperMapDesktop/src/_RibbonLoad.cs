using System;
using System.Xml;
using Janus.Windows.Ribbon;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Builds ribbon groups and their commands straight from a plugin's ribbon XML, and links each
    /// command to the action its XML names.
    /// </summary>
    internal class _RibbonLoad
    {
        private PluginInfo m_pluginInfo;
        private bool m_isPicture;
        private Ribbon m_ribbon;

        internal _RibbonLoad(PluginInfo pluginInfo, bool isPicture, Ribbon ribbon)
        {
            this.m_pluginInfo = pluginInfo;
            this.m_isPicture = isPicture;
            this.m_ribbon = ribbon;
        }

        /// <summary>
        /// The text a tip shows for a shortcutKey attribute: the keys as the XML writes them, or an
        /// empty string when there is none.
        /// </summary>
        internal static string GetkeysString(string shortcutKey)
        {
            return shortcutKey == null ? string.Empty : shortcutKey.Trim();
        }

        /// <summary>
        /// Gives the item the action its XML names; an item whose action is not found keeps none.
        /// </summary>
        internal void LinkActionAndItem(XmlElement itemNode, IBaseItem item, PluginInfo pluginInfo, IForm formClass)
        {
            try
            {
                if (item != null)
                {
                    ICtrlAction ctrlAction = CommonToolkit.CtrlActionWrap.GetCtrlAction(itemNode, item, formClass);
                    if (ctrlAction != null)
                    {
                        ctrlAction.Caller = item;
                        item.CtrlAction = ctrlAction;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// A drop-down button with its action and the commands of its child elements.
        /// </summary>
        internal CommandBase LoadRibbonItemButtonDropdown(XmlElement itemNode, PluginInfo pluginInfo, IForm formClass)
        {
            _ButtonDropdown buttonDropdown = _ButtonDropdown.FromXml(itemNode);
            if (buttonDropdown != null)
            {
                LinkActionAndItem(itemNode, buttonDropdown, pluginInfo, formClass);
                LoadChildItems(itemNode, buttonDropdown, formClass);
            }
            return buttonDropdown;
        }

        /// <summary>
        /// Adds the group to the tab, or reuses the tab's group of the same id so that several
        /// plugins fill one group, and loads its commands.
        /// </summary>
        internal static void LoadRibbonGroup(XmlElement groupNode, _RibbonTab tab, PluginInfo pluginInfo, bool isPicture, IForm formClass)
        {
            try
            {
                string id = groupNode.GetAttribute("id");
                RibbonGroupCollection groups = ((RibbonTab)tab).Groups;
                _RibbonGroup group = groups.Contains(id) ? groups[id] as _RibbonGroup : null;
                if (group == null)
                {
                    group = _RibbonGroup.FromXml(groupNode);
                    // Groups stay ordered by Index; equal indexes keep load order.
                    int position = groups.Count;
                    for (int i = 0; i < groups.Count; i++)
                    {
                        _RibbonGroup other = groups[i] as _RibbonGroup;
                        if (other != null && other.Index > group.Index)
                        {
                            position = i;
                            break;
                        }
                    }
                    groups.Insert(position, group);
                }
                group.Visible = isPicture || !groupNode.GetAttribute("visible").Equals("false");

                _RibbonLoad ribbonLoad = new _RibbonLoad(pluginInfo, isPicture, tab.Ribbon);
                ribbonLoad.LoadChildItems(groupNode, group, formClass);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void LoadChildItems(XmlElement parentNode, CommandBase parent, IForm formClass)
        {
            foreach (XmlNode childNode in parentNode.ChildNodes)
            {
                XmlElement itemNode = childNode as XmlElement;
                if (itemNode != null)
                {
                    CommandBase command = LoadRibbonItem(itemNode, formClass);
                    if (command != null)
                    {
                        parent.Commands.Add(command);
                    }
                }
            }
        }

        /// <summary>
        /// One command of a group, box or drop-down; an element of an unknown kind gives null.
        /// Only the exact value "false" of visible hides a command, unless every command is shown.
        /// </summary>
        private CommandBase LoadRibbonItem(XmlElement itemNode, IForm formClass)
        {
            CommandBase command = null;
            try
            {
                switch (itemNode.LocalName)
                {
                    case _XMLTag.g_ControlButton:
                        command = _Button.FromXml(itemNode);
                        break;
                    case _XMLTag.g_ControlButtonDropdown:
                        command = LoadRibbonItemButtonDropdown(itemNode, this.m_pluginInfo, formClass);
                        break;
                    case _XMLTag.g_ControlCheckBox:
                        command = _CheckBox.FromXml(itemNode);
                        break;
                    case _XMLTag.g_ControlComboBox:
                        command = _ComboBox.FromXml(itemNode);
                        break;
                    case _XMLTag.g_ControlEditBox:
                        command = _TextBox.FromXml(itemNode);
                        break;
                    case _XMLTag.g_ControlLabel:
                        command = _Label.FromXml(itemNode);
                        break;
                    case _XMLTag.g_ControlSeparator:
                        command = _Separator.FromXml(itemNode);
                        break;
                    case _XMLTag.g_ControlIntegerUpDown:
                        command = _IntegerUpDown.FromXml(itemNode);
                        break;
                    case _XMLTag.g_ControlBoxItem:
                        command = _BoxItem.FromXml(itemNode);
                        if (command != null)
                        {
                            LoadChildItems(itemNode, command, formClass);
                        }
                        break;
                }
                if (command != null)
                {
                    if (!(command is _ButtonDropdown))
                    {
                        LinkActionAndItem(itemNode, command as IBaseItem, this.m_pluginInfo, formClass);
                    }
                    command.Visible = this.m_isPicture || !itemNode.GetAttribute("visible").Equals("false");
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return command;
        }
    }
}
