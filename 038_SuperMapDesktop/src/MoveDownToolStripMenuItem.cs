/*
 * Context menu item that asks its owner to move the selected tree node down one place, after the
 * base click handling has run.
 */
using System;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class MoveDownToolStripMenuItem : ToolStripMenuItemBase
    {
        public MoveDownToolStripMenuItem(_AnalystParameter owner)
            : base(owner, NetworkAnalystResources.String_MoveDown)
        {
            this.m_type = ToolStripMenuItemType.MoveDown;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Runs after base.OnClick, so any shared click handling in the base happens first.
            this.m_owner.MoveDownSelectedTreeNode();
        }
    }

}
