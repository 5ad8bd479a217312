/*
 * Models a labelled group of recent files inside a start menu as a command node. The label is read
 * from the "label" attribute and written back to a "group" element. The files are kept in a
 * RecentFiles collection, which AddSubItem fills. Clone copies the label and every file into a new
 * group, while SaveToPluginInfo builds a group that holds only what belongs to one plugin.
 */
using System;
using System.Xml;

namespace SuperMap.Desktop
{
    internal class XMLRecentFileGroup : XMLCommandBase
    {
        private XMLRecentFileCollection m_recentFiles;
        public XMLRecentFileCollection RecentFiles
        {
            get
            {
                return this.m_recentFiles;
            }
        }

        public string Text
        {
            get { return this.m_text; }
            set { this.m_text = value; }
        }

        protected string m_text = string.Empty;

        /// <summary>
        /// Used when the group is created for a single plugin; Clone uses the other constructor and
        /// copies the whole plugin list instead.
        /// </summary>
        public XMLRecentFileGroup(PluginInfo pluginInfo, XMLStartMenu parent)
            : base(parent)
        {
            this.m_recentFiles = new XMLRecentFileCollection();
            AddPluginInfo(pluginInfo);
        }

        public XMLRecentFileGroup(XMLStartMenu parent)
            : base(parent)
        {
            this.m_recentFiles = new XMLRecentFileCollection();
        }

        internal override bool Initialize(XmlElement xmlNodeCommand)
        {
            try
            {
                // GetAttribute gives an empty string when "label" is absent, so Text does not
                // become null here.
                this.Text = xmlNodeCommand.GetAttribute("label");
            }
            catch
            { }

            return false;
        }

        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLRecentFileGroup cloneCommand = null;
            try
            {
                cloneCommand = new XMLRecentFileGroup(parent as XMLStartMenu);
                cloneCommand.AddPluginInfos(this.PluginInfoList);

                cloneCommand.Text = this.m_text;
                // Each recent file is handed the clone through its CopyTo; this loop itself adds
                // nothing to the clone's RecentFiles.
                for (int i = 0; i < this.m_recentFiles.Count; i++)
                {
                    this.m_recentFiles[i].CopyTo(cloneCommand);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return cloneCommand;
        }

        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLRecentFileGroup tempCommand = null;
            try
            {
                // When this group does not belong to the plugin, nothing is built and null is
                // returned.
                if (this.PluginInfoList.Contains(pluginInfo))
                {
                    tempCommand = new XMLRecentFileGroup(pluginInfo, parent as XMLStartMenu);
                    tempCommand.Text = this.m_text;
                    for (int i = 0; i < this.m_recentFiles.Count; i++)
                    {
                        // A file whose own SaveToPluginInfo yields null, or something other than
                        // an XMLRecentFile, is left out of the saved group.
                        XMLRecentFile tempRecentFile = this.m_recentFiles[i].SaveToPluginInfo(pluginInfo, tempCommand) as XMLRecentFile;
                        if (tempRecentFile != null)
                        {
                            tempCommand.RecentFiles.Add(tempRecentFile);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }


            return tempCommand;
        }
      
        public override void AddSubItem(XMLCommandBase subItem)
        {
            // The as-cast turns any sub-item that is not an XMLRecentFile into null, and that null
            // is what gets added.
            this.RecentFiles.Add(subItem as XMLRecentFile);
        }

        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement recentFileNode = null;
            try
            {
                if (document != null)
                {
                    // Only the group element and its label are written; the recent files are not
                    // appended as children here.
                    recentFileNode = document.CreateElement("group");
                    recentFileNode.SetAttribute("label", this.Text);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return recentFileNode;
        }
    }
}
