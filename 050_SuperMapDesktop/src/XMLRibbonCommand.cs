/*
 * Removes a ribbon command from the item list of whichever container holds it. The container kinds
 * are checked in a fixed order and the first match decides which collection is used. Any failure
 * is written to the application output instead of being thrown. Both constructors mark the node as
 * a plain command so that it is handled like its base class.
 */
using System;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class XMLRibbonCommand:XMLCommand
    {
        //<summary>
        //构造方法
        //</summary>
        public XMLRibbonCommand(XMLCommandBase parent):base(parent)
        {
            this.m_commandType = XMLCommandType.Command;
        }


        /// <summary>
        /// Passes the plugin info up so the command is registered under that plugin before its type
        /// is set.
        /// </summary>
        public XMLRibbonCommand(PluginInfo pluginInfo, XMLCommandBase parent)
            : base(pluginInfo,parent)
        {
            this.m_commandType = XMLCommandType.Command;
        }

        //<summary>
        //UI删除
        //</summary>
        //<returns>是否删除成功</returns>
        protected override bool DoRemove()
        {
            bool returnValue = false;
            try
            {
                if (this.Parent is XMLRibbonGroup)
                {
                    XMLRibbonGroup group = this.Parent as XMLRibbonGroup;
                    returnValue = group.Items.Remove(this);
                }
                else if (this.Parent is XMLRibbonBox)
                {
                    XMLRibbonBox box = this.Parent as XMLRibbonBox;
                    returnValue = box.Items.Remove(this);
                }
                else if (this.Parent is XMLRibbonButtonDropdown)
                {
                    XMLRibbonButtonDropdown dropDownButton = this.Parent as XMLRibbonButtonDropdown;
                    returnValue = dropDownButton.Items.Remove(this);
                }
                else if (this.Parent is XMLRibbonGallery)
                {
                    XMLRibbonGallery gallery = this.Parent as XMLRibbonGallery;
                    returnValue = gallery.Items.Remove(this);
                }
                else if (this.Parent is XMLBackstageButtonDropdown)
                {
                    XMLBackstageButtonDropdown backStageDropdownButton = this.Parent as XMLBackstageButtonDropdown;
                    returnValue = backStageDropdownButton.Items.Remove(this);
                }
                else if (this.Parent is XMLStartMenu)
                {
                    XMLStartMenu startMenu = this.Parent as XMLStartMenu;
                    returnValue = startMenu.BackstageItems.Remove(this);
                }
                else if (this.Parent is XMLStatusBar)
                {
                    XMLStatusBar statusBar = this.Parent as XMLStatusBar;
                    // The result of removing from the status bar is returned, as in the other branches.
                    returnValue = statusBar.Items.Remove(this);
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return returnValue;
        }
    }
}
