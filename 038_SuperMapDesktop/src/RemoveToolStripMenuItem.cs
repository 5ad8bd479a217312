/*
 * Menu item that runs the base click handling and then asks the owning analyst parameter to remove
 * its selected tree nodes. It does nothing beyond the base handling when no owner was given.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class RemoveToolStripMenuItem:ToolStripMenuItemBase
    {
        public RemoveToolStripMenuItem(_AnalystParameter owner)
            : base(owner, Resources.String_ToolBar_Remove)
        {
            this.m_type = ToolStripMenuItemType.Remove;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (this.m_owner != null)
            {
                this.m_owner.RemoveSelectedTreeNodes();
            }
        }
    }
}
