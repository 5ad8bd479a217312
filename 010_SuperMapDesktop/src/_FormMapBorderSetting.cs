/*
 * A dialog with two tab pages for map border fill and corner fill. On Load, it replaces the
 * placeholder titles of the form and both tabs with localized resource strings.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    public partial class _FormMapBorderSetting : SuperMap.Desktop.UI.UIForm
    {
        public _FormMapBorderSetting()
        {
            InitializeComponent();
            // InitializeComponent must run first, because ProcessUIString writes to the tab pages
            // it creates.
            this.Load += new EventHandler(_FormMapBorderSetting_Load);
        }

        private void _FormMapBorderSetting_Load(object sender, EventArgs e)
        {
            ProcessUIString();
        }

        private void ProcessUIString()
        {
            this.Text = LayoutViewResources.String_FormMapBorderSetting_Text;
            this.m_tabPageBorderFill.Text = LayoutViewResources.String_FormMapBorderSetting_TabPageBoderStyle;
            this.m_tabPageCornerFill.Text = LayoutViewResources.String_FormMapBorderSetting_TabPageCornerStyle;
        }
    }
}
