/*
 * Adapts a ribbon tab node for the property grid by reading and writing its XMLRibbonTab. Most
 * properties pass values straight through. ID is the exception: it asks the parent collection
 * whether the requested key is free and refuses it when it is not. Label also renames the tree
 * node, and PluginInfo ignores empty input.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class RibbonTabProperty : IProperty
    {
        /// <summary>
        /// The wrapped tab node. All properties dereference its XMLRibbonTab, so it must not be
        /// null.
        /// </summary>
        private _RibbonTabNode m_tabNode;

        [Browsable(false)]
        public _CustomizeNodeBase Node
        {
            get { return m_tabNode; }
        }

        internal RibbonTabProperty(_RibbonTabNode tabNode)
        {
            this.m_tabNode = tabNode;
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_CommandType"), _CustomizeDescriptionAttribute("String_Description_CommandType")]
        public XMLCommandType CommandType
        {
            get { return this.m_tabNode.XMLRibbonTab.CommandType; }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_Index"), _CustomizeDescriptionAttribute("String_Description_Index")]
        public int Index
        {
            get { return this.m_tabNode.XMLRibbonTab.Index; }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_Id"), _CustomizeDescriptionAttribute("String_Description_ID")]
        public string ID
        {
            get { return this.m_tabNode.XMLRibbonTab.Key; }
            set
            {
                // A tab with no Parent has no collection to check against, so the setter does
                // nothing and the key stays as it was.
                if (this.m_tabNode.XMLRibbonTab.Parent != null)
                {
                    // Any answer from GetEnabledKey other than the requested string counts as a
                    // clash. A message box is shown and the old key is kept, so the grid reverts
                    // to it on the next read.
                    string strNewKey = this.m_tabNode.XMLRibbonTab.Parent.GetEnabledKey(value);
                    if (strNewKey != value)
                    {
                        MessageBox.Show(CustomizeResources.String_RepeatID);
                        return;
                    }
                    else
                    {
                        this.m_tabNode.XMLRibbonTab.Key = value;
                    }
                }
            }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_Label"), _CustomizeDescriptionAttribute("String_Description_Label")]
        public string Label
        {
            get { return this.m_tabNode.XMLRibbonTab.Label; }
            set
            {
                this.m_tabNode.XMLRibbonTab.Label = value;
                // Keeps the tree caption in step with the XML label.
                this.m_tabNode.Text = value;
            }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_Visible"), _CustomizeDescriptionAttribute("String_Description_Visible")]
        public bool Visible
        {
            get { return this.m_tabNode.XMLRibbonTab.Visible; }
            set { this.m_tabNode.XMLRibbonTab.Visible = value; }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_FormClass"), _CustomizeDescriptionAttribute("String_Description_FormClass")]
        public string FormClass
        {
            get { return this.m_tabNode.XMLRibbonTab.FormClassName; }
            // The form class name is written as given, with no check against existing classes.
            set { this.m_tabNode.XMLRibbonTab.FormClassName = value; }
        }

        [_CustomizeDisplayNameAttribute("String_DisplayName_PluginInfo"), _CustomizeDescriptionAttribute("String_Description_PluginInfo"), Editor(typeof(_ConfigTypeEditor), typeof(UITypeEditor))]
        public string PluginInfo
        {
            get
            {
                return this.m_tabNode.XMLRibbonTab.GetPluginInfosName();
            }
            set
            {
                // Empty or null input leaves the current plugin info in place.
                if (!string.IsNullOrEmpty(value))
                {
                    this.m_tabNode.XMLRibbonTab.ChangePluginInfo(value);
                }
            }
        }

    }
}
