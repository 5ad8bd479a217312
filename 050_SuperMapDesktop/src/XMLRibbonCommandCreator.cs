/*
 * Turns a command type into a new ribbon command object for the parent given at construction. For
 * each type, it builds the matching XMLRibbon class with plugin info, a label and, for some types,
 * a key, all taken from the DefaultValueCreator. It then sets the index from the same source.
 * DefaultValueCreator must be assigned before CreateElement is called.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    ///	主菜单构建XMLCommand类的构建器
    /// </summary>
    internal class XMLRibbonCommandCreator : IXMLCreator
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parent"></param>
        public XMLRibbonCommandCreator(XMLCommandBase parent)
        {
            // Every created command gets this parent. For DialogBoxLauncher, it needs to be an
            // XMLRibbonGroup.
            m_parent = parent;
        }

        public IDefaultValueCreator DefaultValueCreator
        {
            get
            {
                return m_defaultValueCreator;
            }
            set
            {
                m_defaultValueCreator = value;
            }
        }


        /// <summary>
        /// 构建XMLCommand对象
        /// </summary>
        /// <param name="commandType"></param>
        /// <returns></returns>
        public XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            XMLCommand command = null;
            try
            {
                // Plugin info is fetched once, before branching. If no DefaultValueCreator is set,
                // this throws; the exception is logged and null is returned.
                PluginInfo pluginInfo = DefaultValueCreator.GetDefaultPluginInfo();

                if (commandType == XMLCommandType.Box)
                {
                    command = new XMLRibbonBox(pluginInfo, m_parent);
                    command.Label = DefaultValueCreator.GetDefaultLabel("RibbonBox");
                    // Only Box, ButtonDropdown, ComboBox and Gallery get a unique key from the
                    // creator; the other types keep the key their constructor gives them.
                    command.Key = DefaultValueCreator.GetDefaultKey("RibbonBox");
                }
                else if (commandType == XMLCommandType.Button)
                {
                    command = new XMLRibbonButton(pluginInfo, m_parent);
                    command.Label = DefaultValueCreator.GetDefaultLabel("Button");
                }
                else if (commandType == XMLCommandType.ButtonDropdown)
                {
                    command = new XMLRibbonButtonDropdown(pluginInfo, m_parent);
                    command.Label = DefaultValueCreator.GetDefaultLabel("ButtonDropDown");
                    command.Key = DefaultValueCreator.GetDefaultKey("ButtonDropDown");
                }
                else if (commandType == XMLCommandType.CheckBox)
                {
                    command = new XMLRibbonCheckBox(pluginInfo, m_parent);
                    command.Label = DefaultValueCreator.GetDefaultLabel("CheckBox");
                }
                else if (commandType == XMLCommandType.ComboBox)
                {
                    command = new XMLRibbonComboBox(pluginInfo, m_parent);
                    command.Label = DefaultValueCreator.GetDefaultLabel("ComboBox");
                    command.Key = DefaultValueCreator.GetDefaultKey("ComboBox");
                }
                else if (commandType == XMLCommandType.TextBox)
                {
                    command = new XMLRibbonTextBox(pluginInfo, m_parent);
                    command.Label = DefaultValueCreator.GetDefaultLabel("TextBox");
                }
                else if (commandType == XMLCommandType.Label)
                {
                    command = new XMLRibbonLabel(pluginInfo, m_parent);
                    command.Label = DefaultValueCreator.GetDefaultLabel("Label");
                }
                else if (commandType == XMLCommandType.ColorButton)
                {
                    command = new XMLRibbonColorButton(pluginInfo, m_parent);
                    command.Label = DefaultValueCreator.GetDefaultLabel("ColorButton");
                }
                else if (commandType == XMLCommandType.IntegerUpDown)
                {
                    command = new XMLRibbonIntegerUpDown(pluginInfo, m_parent);
                    command.Label = DefaultValueCreator.GetDefaultLabel("IntegerUpDown");
                }
                else if (commandType == XMLCommandType.Gallery)
                {
                    command = new XMLRibbonGallery(pluginInfo, m_parent);
                    command.Label = DefaultValueCreator.GetDefaultLabel("Gallery");
                    command.Key = DefaultValueCreator.GetDefaultKey("Gallery");
                }
                else if (commandType == XMLCommandType.Separator)
                {
                    command = new XMLRibbonSeparator(pluginInfo, m_parent);
                    command.Label = DefaultValueCreator.GetDefaultLabel("Separator");
                }
                else if (commandType == XMLCommandType.DialogBoxLauncher)
                {
                    // The parent is cast with as, so a parent that is not an XMLRibbonGroup
                    // reaches the constructor as null. This label is a fixed literal and does not
                    // pass through GetDefaultLabel.
                    command = new XMLRibbonGroupDialogBoxLauncher(pluginInfo, m_parent as XMLRibbonGroup);
                    command.Label = "DialogBoxLauncher";
                }
                // Runs for every branch. For a type not listed above, command is still null, so
                // this line throws and CreateElement returns null after logging.
                command.Index = DefaultValueCreator.GetDefaultIndex();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return command;
        }


        #region 变量

        private XMLCommandBase m_parent;
        private IDefaultValueCreator m_defaultValueCreator;

        #endregion


    }


}
